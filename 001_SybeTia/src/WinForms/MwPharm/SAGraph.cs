using System.Collections;
using ZedGraph;
using mw_ModManX;
using SybeTia.Core.MwPharm;

namespace SybeTia.WinForms.MwPharm
{
    public partial class SAGraph
    {
        /// <summary>
        /// Simulates the loaded model and collects C1 over time in listGraph_P1.
        /// </summary>
        public void Primitive()
        {
            Simulate(SimOutputX);
        }

        /// <summary>
        /// Simulates the model with the parameter as it is and raised by one percent, and keeps
        /// dC1/dP over time in list and values. The parameter is restored afterwards.
        /// </summary>
        public void Derivate(string objName, string symName, PointPairList list, ArrayList values)
        {
            IXSymbol parameter = ((IXModMan)TActiveX.ModManX).ModInfo.Symbols(TSymType.SYM_PAR, symName, objName);
            double p0 = parameter.Value;
            double dp = p0 * 0.01;
            myList.Clear();
            myList2.Clear();
            myListTSim.Clear();
            values.Clear();

            Simulate(SimOutput2a);
            parameter.Value = p0 + dp;
            Simulate(SimOutput2b);
            parameter.Value = p0;

            for (int i = 0; i < myList.Count && i < myList2.Count; i++)
            {
                double dCdP = ((double)myList2[i] - (double)myList[i]) / dp;
                values.Add(dCdP);
                list.Add((double)myListTSim[i], dCdP);
            }
        }

        private void Simulate(IXModManEvents_SimOutputEventHandler output)
        {
            IXModMan modMan = TActiveX.ModManX;
            modMan.SimOutput += output;
            try
            {
                modMan.Simulate();
            }
            finally
            {
                modMan.SimOutput -= output;
            }
        }
    }
}
