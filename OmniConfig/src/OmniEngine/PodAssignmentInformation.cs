/*
 * Holds assignment values for a pod: two base address strings, an Omni selection number and a
 * power level of type nrf_raft_tx_power_t. DeepCopy goes back through the constructor, and
 * ToString joins the four values with semicolons.
 */
using System;
using OmniCommon;

namespace OmniEngine
{
    class PodAssignmentInformation
    {
        #region INTERNAL VARIABLES
        internal String BaseAddress0;
        internal String BaseAddress1;
        internal int OmniSelection;
        internal nrf_raft_tx_power_t Powerlevel;
        #endregion

        #region ENCAPSULATED CONSTRUCTORS
        /// <summary>
        /// String.Copy throws on null, so both addresses must be non-null. DeepCopy passes the
        /// current fields back through this constructor.
        /// </summary>
        internal PodAssignmentInformation(String ba0, String ba1, int sel, nrf_raft_tx_power_t pwr)
        {
            BaseAddress0 = String.Copy(ba0);
            BaseAddress1 = String.Copy(ba1);
            OmniSelection = sel;
            Powerlevel = pwr;
        }
        #endregion

        #region ENCAPSULATED FUNCTIONS
        internal PodAssignmentInformation DeepCopy()
        {
            return new PodAssignmentInformation(BaseAddress0, BaseAddress1, OmniSelection, Powerlevel);
        }

        public override string ToString()
        {
            // Gives "ba0;ba1;sel;power", with Powerlevel in its own ToString form.
            return BaseAddress0 + ";" + BaseAddress1 + ";" + OmniSelection + ";" + Powerlevel;
        }
        #endregion
    }
}
