/*
 * Static helpers that create, delete, append to and read text files, resolving names against the
 * process's current directory. OpenFile, WritelnLine and CloseFile share the static writer sw2, so
 * they must be called in that order. ReadAll and ReadAllStr take a count from the file's first
 * line, store it in Number, and read that count minus one further lines. ReadAll puts the lines
 * into the shared translation array, while ReadAllStr joins them with newlines.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;


namespace SybeTia.Core.MwPharm
{
    class FileServis
    {


        #region Fields
        public static StreamWriter sw2;
        /// <summary>
        /// ReadAll sets slot 0 to a space and fills slots 1 to Number minus 1. A count above 100
        /// throws IndexOutOfRangeException, which ReadAll's catch reports.
        /// </summary>
        public	static string [] translation=new string [100];
        /// <summary>
        /// Set to true only after ReadAll reads every counted line, and nothing here sets it back
        /// to false.
        /// </summary>
        public static bool Status=false;
        /// <summary>
        /// Raw text of the first line of the last file read by ReadAll or ReadAllStr.
        /// </summary>
        public static string Number = "";
        #endregion

        #region EventHandlers
        #endregion

        #region Properties
        #endregion

        #region Constructors
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods

        #endregion

        #region Static Methods
        /// <summary>
        /// Either branch leaves an empty file, and the method returns true whatever happens.
        /// </summary>
        public static bool CreateOrReplaceFile(string filename)
        { 
            string path = Environment.CurrentDirectory;
	        FileInfo F = new FileInfo(Path.Combine(path, filename));
	        if(F.Exists == false)
	        {
                // Создаем новый файл
		        StreamWriter fw=F.CreateText();
		        fw.Close();
		        F.Refresh();
	        }
	        else
	        {
                // Удаляем сущестующий и создаем новый
		        F.Delete();
		        StreamWriter fw=F.CreateText();
		        fw.Close();
		        F.Refresh();
	        }
	        return true;
        }
        /// <summary>
        /// Returns true whether or not the file existed.
        /// </summary>
        public static bool DeleteFile(string filename)
        {
            string path = Environment.CurrentDirectory;
    	    FileInfo F=new FileInfo (Path.Combine(path, filename));
	        if(F.Exists == true)
	        {
		        F.Delete();
	        }

	        return true;
        }
        /// <summary>
        /// When the file is missing, sw2 keeps its earlier value and the method still returns true.
        /// </summary>
        public static bool OpenFile(string filename)
        {
            string path = Environment.CurrentDirectory;
    	    FileInfo F=new FileInfo (Path.Combine(path, filename));
	        if(F.Exists == true)
	        {
                // Открываем существующий 
		        sw2=F.AppendText();
	        }
        	
	        return true;
        }
        /// <summary>
        /// The filename is used only for the existence check; the flush and close act on whichever
        /// file sw2 was opened for.
        /// </summary>
        public static bool CloseFile(string filename)
        {
            string path = Environment.CurrentDirectory;
    	    FileInfo F=new FileInfo (Path.Combine(path, filename));
	        if(F.Exists == true)
	        {
                // Закрываем
		        sw2.Flush();
		        sw2.Close();
	        }
	        return true;
        }
        /// <summary>
        /// Needs OpenFile to have set sw2 first, and the text can stay buffered until CloseFile
        /// flushes it.
        /// </summary>
        public static bool WritelnLine (string text)
        { 
	        sw2.WriteLine(text);
	        return true;
        }
        /// <summary>
        /// Opens and closes its own writer on each call, separate from sw2, and writes nothing if
        /// the file is missing.
        /// </summary>
        public static bool WriteLine(string filename,string text)
        {
            string path = Environment.CurrentDirectory;
    	    FileInfo F=new FileInfo (Path.Combine(path, filename));
	        if(F.Exists == true)
	        {
                // Открываем существующий 
		        StreamWriter fw=F.AppendText();
		        fw.WriteLine (text);
		        fw.Flush();
		        fw.Close();
	        }
	        return true;
        }
        /// <summary>
        /// Returns only the first line: null for an empty file and an empty string for a missing
        /// one.
        /// </summary>
        public static string ReadLine(string filename)
        {
            string path = Environment.CurrentDirectory;
    	    FileInfo F=new FileInfo (Path.Combine(path, filename));
	        if(F.Exists == true)
	        {
                // Открываем существующий 
		        using (StreamReader fr= new StreamReader(filename))
                {
                    return fr.ReadLine();
                }
	        }
	        else
	        {
		        return "";
	        }

        }
        public static string [] ReadAll(string filename)
        {
            string path = Environment.CurrentDirectory;
            FileInfo F = new FileInfo(Path.Combine(path, filename));
	        string s="";
	        translation[0]=" ";

	        if(F.Exists == true)
	        {
                // Открываем существующий 
	       	    try
	       	    {
                    StreamReader fr = new StreamReader(filename);
			        Number=fr.ReadLine();
			        // With a first line of "4", lines two to four go into translation[1] to
			        // translation[3]. Text that isn't a number throws FormatException, which the
			        // catch below shows in a message box.
			        for(int i=1;i<Convert.ToInt16(Number);i++)
		       	    {
			       	  s=fr.ReadLine();
			       	  translation[i]=s;
		       		}
                    Status=true;
                    fr.Close();
		       }
		       catch (Exception e)
               { MessageBox.Show (e.Message.ToString()
			              +"\n\n Error during reading license data from file "+filename);}
	        }
	        else
	        {
		        return translation;
	        }	
       	
	        return translation;
        }
        public static bool FileExist(string filename)
        {         
            // Resolves against the application base directory, unlike the other methods, which use
            // the current directory.
            FileInfo F = new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filename));
            if (F.Exists == true) 
	        { 
		        return true;	
	        }
	        else
	        {
		        return false;
	        }
        }
        public static string ReadAllStr(string filename)
        {
            string path = Environment.CurrentDirectory;
            FileInfo F = new FileInfo(Path.Combine(path, filename));
	        string s="";
	        
	        if(F.Exists == true)
	        {
                // Открываем существующий 
	       	    StreamReader fr = new StreamReader(filename);
	       	    try {
			    Number=fr.ReadLine();
			    // With a first line of "3", the next two lines are returned, each followed by
			    // '\n'. Exceptions are not caught here, but finally still closes the reader.
			    for(int i=1;i<Convert.ToInt16(Number);i++)
			    {
				    s+=fr.ReadLine();
				    s+='\n';
			    }
	       	    } finally {
                fr.Close();
	       	    }
	        }
	        else
	        {
		        return s;
	        }	

	        return s;
        }
        #endregion
    }
}
