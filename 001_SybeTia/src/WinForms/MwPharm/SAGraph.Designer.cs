using System;
using System.Collections;
using System.Windows.Forms;
using ZedGraph;
using renneRen;
using mw_ModManX;
using SybeTia.Core.MwPharm;

namespace SybeTia.WinForms.MwPharm
{
    public partial class SAGraph : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lbSensitivityAnalysis;
        private ZedGraph.ZedGraphControl ZedGraphSensitivityAnalyses2;
        private System.Windows.Forms.Label lbModelFile2;
        private System.Windows.Forms.TextBox tbSensitivyAnalysisModelFile2;
        private System.Windows.Forms.Button btStart2;
        private System.Windows.Forms.Label lb_SAG2_warning;

        private PointPairList listGraph_P1 = new PointPairList();
        private PointPairList listGraph_P2 = new PointPairList();
        private PointPairList listGraph_P3 = new PointPairList();
        private PointPairList listGraph_P4 = new PointPairList();

        private double Max_Meritko_Curve = 0;

        public long reso;        
        public IXDosManEvents_SimOutputEventHandler Output;
        public IXModInfo ModInfo;
        public IXFitInfo FitInfo;
        public Range Target;
        ArrayList myList = new ArrayList();
        ArrayList myList2 = new ArrayList();
        ArrayList myListTSim = new ArrayList();
        ArrayList myListParam1 = new ArrayList();
        ArrayList myListParam2 = new ArrayList();
        ArrayList myListParam3 = new ArrayList();
        ArrayList myListInflexTimes = new ArrayList();


        string Derivate_Param1 = "";
        string Derivate_Param2 = "";
        GraphPane myPaneSimulationGraph;
        int DrugId = 0;
        int PatientId = 0;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public SAGraph()
        {
            InitializeComponent();
        }

        public static DialogResult ShowForm()
        {
            SAGraph form = new SAGraph();
            DialogResult result = form.ShowDialog();

            return result;
        }


        #region GRAPH
        #region ReadModel
        /// <summary>
        /// Сбрасывает ModMan, загружает модель, инициализирует состояния моделирования
        /// </summary>
        /// <param name="filename">имя файла модели</param>
        public void ReadModel(string filename)
        {
            ((IXModMan)TActiveX.ModManX).Reset();
            ((IXModMan)TActiveX.ModManX).LoadModel(filename);
            ((IXModMan)TActiveX.ModManX).BuildModel(TCalcMode.mcSimult, TCommand.cmdNone);
        }
        #endregion

        public void SimOutputX(int OutIndex, int OutType, ref bool Break)
        {
            ModInfo = ((IXModMan)TActiveX.ModManX).ModInfo;
            listGraph_P1.Add(ModInfo.Tsim, (double)((IXSymbol)ModInfo.Symbols(TSymType.sdVariable, "C1", "Disp")).Value);
        }
        public void SimOutput2a(int OutIndex, int OutType, ref bool Break)
        {
            ModInfo = ((IXModMan)TActiveX.ModManX).ModInfo;
            myList.Add(((IXSymbol)ModInfo.Symbols(TSymType.sdVariable, "C1", "Disp")).Value);
            myListTSim.Add(ModInfo.Tsim);
        }
        public void SimOutput2b(int OutIndex, int OutType, ref bool Break)
        {
            ModInfo = ((IXModMan)TActiveX.ModManX).ModInfo;
            myList2.Add(((IXSymbol)ModInfo.Symbols(TSymType.sdVariable, "C1", "Disp")).Value);
        }
        #endregion

        #region ShowSimulation
        /// <summary>
        /// Создание графика симуляции
        /// </summary>
        public void ShowSimulation()
        {
            //GraphPane
            myPaneSimulationGraph = ZedGraphSensitivityAnalyses2.GraphPane;

            // Set the titles and axis labels
            // очищаем лист - есть глюки наложения точек
            myPaneSimulationGraph.GraphObjList.Clear();
            myPaneSimulationGraph.CurveList.Clear();

            //Включаем видимость основной горизонтальной линии Y
            myPaneSimulationGraph.YAxis.MajorGrid.IsVisible = true;
            //Включаем видимость начертания линий - посредине
            myPaneSimulationGraph.YAxis.MinorGrid.IsVisible = true;

            //Делаем горизонтальную линию - серой
            myPaneSimulationGraph.YAxis.MajorGrid.Color = System.Drawing.Color.Gray;
            //Делаем цвет линий - серыми
            myPaneSimulationGraph.YAxis.MinorGrid.Color = System.Drawing.Color.Gray;

            //Ограничение минимального значения оси Х
            myPaneSimulationGraph.XAxis.Scale.MinAuto = false;
            myPaneSimulationGraph.XAxis.Scale.Min = 0;

            myPaneSimulationGraph.XAxis.Title.FontSpec.Size = 12;
            myPaneSimulationGraph.XAxis.Title.FontSpec.Family = "Times New Roman";
            myPaneSimulationGraph.YAxis.Title.FontSpec.Size = 12;
            myPaneSimulationGraph.YAxis.Title.FontSpec.Family = "Times New Roman";

            // Set the titles and axis labels            
            myPaneSimulationGraph.Title.Text = "";
            myPaneSimulationGraph.XAxis.Title.Text = LocalizedText.GetStringMain("87");
            myPaneSimulationGraph.Title.FontSpec.Size = 12;
            myPaneSimulationGraph.Title.FontSpec.Family = "Times New Roman";

            myPaneSimulationGraph.YAxis.Title.Text = LocalizedText.GetStringMain("86");

            try
            {
               LineItem simGraph_1 = myPaneSimulationGraph.AddCurve("C1 (mg/L)", listGraph_P1, System.Drawing.Color.Black, SymbolType.None);
               LineItem simGraph_2 = myPaneSimulationGraph.AddCurve("dCdP (Disp.CLm)", listGraph_P2, System.Drawing.Color.Red, SymbolType.None);
               LineItem simGraph_3 = myPaneSimulationGraph.AddCurve("dCdP (Disp.V1d)", listGraph_P3, System.Drawing.Color.Blue, SymbolType.None);
               LineItem simGraph_4 = myPaneSimulationGraph.AddCurve("dCdP (Disp.fr)", listGraph_P4, System.Drawing.Color.Gray, SymbolType.None);
           
            ZedGraphSensitivityAnalyses2.AxisChange();
         }
            catch (Exception e)
         
             {
                 MessageBox.Show("GRAPH ERROR:" + e.Message.ToString());
             }
             ZedGraphSensitivityAnalyses2.Refresh();
             ZedGraphSensitivityAnalyses2.Invalidate();
        }

        #endregion




        private void btStart_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            listGraph_P1.Clear();
            listGraph_P2.Clear();
            listGraph_P3.Clear();
            listGraph_P4.Clear();
            ReadModel(tbSensitivyAnalysisModelFile2.Text);
            //read model file with simulation parameters  SAG1
            reso = Convert.ToInt32(((IXModFile)((IXModMan)TActiveX.ModManX).ModFile).ReadString("GENERAL", "Resolution", "1000"));
           
            Primitive();
            Derivate("Disp", "CLm", listGraph_P2, myListParam1);
            Derivate("Disp", "V1d", listGraph_P3, myListParam2);
            Derivate("Disp", "fr", listGraph_P4, myListParam3 );

            // draw chart
            ShowSimulation();

            this.Cursor = Cursors.Default;

        }

        private void SAGraph_Load(object sender, EventArgs e)
        {
            tbSensitivyAnalysisModelFile2.Text = MwPharm.SimulationOutputFile;
            if (tbSensitivyAnalysisModelFile2.Text == "") btTestModelForSA_Click(sender, e);
        }

        private void btTestModelForSA_Click(object sender, EventArgs e)
        {
            tbSensitivyAnalysisModelFile2.Text = "Models\\Virtual-M2.mod";
        }

		    private void ZedGraphSensitivityAnalyses_ContextMenuBuilder(ZedGraphControl sender, System.Windows.Forms.ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
		    {
             menuStrip.Items[1].Enabled = false; //Line Diagram
		    }


        private void tbSensitivyAnalysisModelFile_TextChanged(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.lbSensitivityAnalysis = new System.Windows.Forms.Label();
            this.ZedGraphSensitivityAnalyses2 = new ZedGraph.ZedGraphControl();
            this.lbModelFile2 = new System.Windows.Forms.Label();
            this.tbSensitivyAnalysisModelFile2 = new System.Windows.Forms.TextBox();
            this.btStart2 = new System.Windows.Forms.Button();
            this.lb_SAG2_warning = new System.Windows.Forms.Label();

            this.SuspendLayout();
            // 
            // lbSensitivityAnalysis
            // 
            this.lbSensitivityAnalysis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbSensitivityAnalysis.AutoSize = true;
            this.lbSensitivityAnalysis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSensitivityAnalysis.Location = new System.Drawing.Point(290, 9);
            this.lbSensitivityAnalysis.Name = "lbSensitivityAnalysis";
            this.lbSensitivityAnalysis.Size = new System.Drawing.Size(307, 13);
            this.lbSensitivityAnalysis.TabIndex = 20;
            this.lbSensitivityAnalysis.Text = "Sensitivity analysis based on numerical differentation";
            // 
            // ZedGraphSensitivityAnalyses2
            // 
            this.ZedGraphSensitivityAnalyses2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ZedGraphSensitivityAnalyses2.IsAutoScrollRange = true;
            this.ZedGraphSensitivityAnalyses2.IsShowCursorValues = true;
            this.ZedGraphSensitivityAnalyses2.IsShowPointValues = true;
            this.ZedGraphSensitivityAnalyses2.Location = new System.Drawing.Point(1, 29);
            this.ZedGraphSensitivityAnalyses2.Margin = new System.Windows.Forms.Padding(4);
            this.ZedGraphSensitivityAnalyses2.Name = "ZedGraphSensitivityAnalyses2";
            this.ZedGraphSensitivityAnalyses2.PanModifierKeys2 = System.Windows.Forms.Keys.Oemplus;
            this.ZedGraphSensitivityAnalyses2.ScrollGrace = 0D;
            this.ZedGraphSensitivityAnalyses2.ScrollMaxX = 0D;
            this.ZedGraphSensitivityAnalyses2.ScrollMaxY = 0D;
            this.ZedGraphSensitivityAnalyses2.ScrollMaxY2 = 0D;
            this.ZedGraphSensitivityAnalyses2.ScrollMinX = 0D;
            this.ZedGraphSensitivityAnalyses2.ScrollMinY = 0D;
            this.ZedGraphSensitivityAnalyses2.ScrollMinY2 = 0D;
            this.ZedGraphSensitivityAnalyses2.Size = new System.Drawing.Size(890, 479);
            this.ZedGraphSensitivityAnalyses2.TabIndex = 19;
            this.ZedGraphSensitivityAnalyses2.ZoomStepFraction = 0.01D;
            // 
            // lbModelFile2
            // 
            this.lbModelFile2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbModelFile2.AutoSize = true;
            this.lbModelFile2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.lbModelFile2.Location = new System.Drawing.Point(233, 537);
            this.lbModelFile2.Name = "lbModelFile2";
            this.lbModelFile2.Size = new System.Drawing.Size(70, 13);
            this.lbModelFile2.TabIndex = 23;
            this.lbModelFile2.Text = "Model file :";
            // 
            // tbSensitivyAnalysisModelFile2
            // 
            this.tbSensitivyAnalysisModelFile2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSensitivyAnalysisModelFile2.Location = new System.Drawing.Point(310, 534);
            this.tbSensitivyAnalysisModelFile2.Name = "tbSensitivyAnalysisModelFile2";
            this.tbSensitivyAnalysisModelFile2.Size = new System.Drawing.Size(246, 20);
            this.tbSensitivyAnalysisModelFile2.TabIndex = 22;
            this.tbSensitivyAnalysisModelFile2.TextChanged += new System.EventHandler(this.tbSensitivyAnalysisModelFile_TextChanged);
            // 
            // btStart2
            // 
            this.btStart2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btStart2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.btStart2.Location = new System.Drawing.Point(574, 532);
            this.btStart2.Name = "btStart2";
            this.btStart2.Size = new System.Drawing.Size(148, 23);
            this.btStart2.TabIndex = 21;
            this.btStart2.Text = "START";
            this.btStart2.UseVisualStyleBackColor = true;
            this.btStart2.Click += new System.EventHandler(this.btStart_Click);
            // 
            // lb_SAG2_warning
            // 
            this.lb_SAG2_warning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_SAG2_warning.AutoSize = true;
            this.lb_SAG2_warning.Location = new System.Drawing.Point(307, 512);
            this.lb_SAG2_warning.Name = "lb_SAG2_warning";
            this.lb_SAG2_warning.Size = new System.Drawing.Size(327, 13);
            this.lb_SAG2_warning.TabIndex = 24;
            this.lb_SAG2_warning.Text = "Please choose dosing regimen without observation points in history !";
            this.lb_SAG2_warning.Visible = false;
            // 
            // SAGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 574);
            this.Controls.Add(this.lb_SAG2_warning);
            this.Controls.Add(this.lbModelFile2);
            this.Controls.Add(this.tbSensitivyAnalysisModelFile2);
            this.Controls.Add(this.btStart2);
            this.Controls.Add(this.lbSensitivityAnalysis);
            this.Controls.Add(this.ZedGraphSensitivityAnalyses2);
            this.Name = "SAGraph";
            this.Text = "SAGraph";
            this.Load += new System.EventHandler(this.SAGraph_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion       
    }
}
