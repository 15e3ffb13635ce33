/*
 * A modal form edits one Drug row through the data context dcx. ShowForm passes an id in, Load
 * binds either the matching row or a new one to the designer's binding source, and OK saves it.
 * Save errors are printed and shown in a message box rather than thrown, so the dialog still
 * closes with OK.
 */
using System;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using SybeTia.Data.MwPharm;

namespace SybeTia.WinForms.MwPharm
{
    public partial class DrugEdit : Form
    {
        public DrugEdit()
        {
            InitializeComponent();
        }

		public static DialogResult ShowForm(ref int drugId)
		{
			DrugEdit f = new DrugEdit();
			f.DrugId = drugId;
			DialogResult Result = f.ShowDialog();
			
			// The ref id is written back only on OK; Cancel leaves the caller's value as it was
			// passed.
			if (Result == System.Windows.Forms.DialogResult.OK)
			{
				drugId = f.DrugId;
			}
			return Result;
		}


		private void DrugEdit_Load(object sender, EventArgs e){

			Console.WriteLine(DrugId);
			
			IQueryable<SybeTia.Data.MwPharm.Drug> XDrugs = 
				    from Drugs in dcx.Drugs
				    where Drugs.DrugId==DrugId
				    select Drugs;
					
			
			// Count() and First() each run a query. An id that matches no row gets a new Drug
			// stamped with the current time, which save then inserts.
			if(XDrugs.Count()==0)
			{
				currentDrug = new SybeTia.Data.MwPharm.Drug { LastModified = DateTime.Now };
			}
			else
			{
				currentDrug = XDrugs.First();
			}
			
			drugBindingSource.DataSource = currentDrug;
		}
		
		void save()
		{
			currentDrug.LastModified = DateTime.Now;
			Console.WriteLine(DrugId);
			
			// Only a drug that has no row yet (id 0, or an id that matched no row) inserts; a
			// loaded row is already tracked by dcx and is saved by SubmitChanges alone.
			if (currentDrug.DrugId == 0)
			{
				
				try
                {
					Console.WriteLine(currentDrug.DrugNameLOC);
                    dcx.Drugs.InsertOnSubmit(currentDrug);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
					MessageBox.Show(ex.Message.ToString());
				}
			} 
			
			try
			{
				// One submit writes both an insert queued above and any edits the bindings made to
				// a loaded row.
				dcx.SubmitChanges();
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				MessageBox.Show(ex.Message.ToString());
			}
		}
		
		void buttonOK_Click(object sender, EventArgs e)
        {
            save();
        }


		void groupBox1_Enter(object sender, EventArgs e)
		{
			
		}

	}
}
