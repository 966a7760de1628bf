/*
 * Turns radio setting names, given as the ToString text of the nrf_raft enum members, into display
 * labels, and turns a power name back into its enum member. Each lookup compares the input with
 * the member names by exact, case-sensitive string equality. The label methods return "Unknown"
 * for input they don't recognize, while GetPowerEnum falls back to the 4 dBm member.
 */
using System.Windows.Forms;
using OmniCommon;

namespace OmniConfig.FormsEngineeringData
{
    internal class RaftUnivProtocolText
    {
         /// <summary>
         /// Labels returned by GetPowerText, one for each transmit power member it checks.
         /// </summary>
         public string P4DBM = "4 dBm";
        public string P0DBM = "0 dBm";
        public string PN4DBM = "-4 dBm";
        public string PN8DBM = "-8 dBm";
        public string PN12DBM = "-12 dBm";
        public string PN16DBM = "-16 dBm";
        public string PN20DBM = "-20 dBm";

        /// <summary>
        /// Labels returned by GetDevChSelPolText for the successful and current policies.
        /// </summary>
        public string Successful = "Successful";
        public string Current = "Current";

        /// <summary>
        /// Labels returned by GetDataRateText.
        /// </summary>
        public string D250Kb = "250 Kb";
        public string D1Mb = "1 Mb";
        public string D2Mb = "2 Mb";

        internal RaftUnivProtocolText()
        {
        }

        /// <summary>
        /// The name of nrf_raft_tx_power__n_8_dbm, for example, returns "-8 dBm"; null or unmatched
        /// input returns the literal "Unknown" and not one of the label fields.
        /// </summary>
        public string GetPowerText(string power)
        {
            if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__4_dbm.ToString())
                return P4DBM;
            else if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__0_dbm.ToString())
                return P0DBM;
            else if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__n_4_dbm.ToString())
                return PN4DBM;
            else if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__n_8_dbm.ToString())
                return PN8DBM;
            else if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__n_12_dbm.ToString())
                return PN12DBM;
            else if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__n_16_dbm.ToString())
                return PN16DBM;
            else if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__n_20_dbm.ToString())
                return PN20DBM;
            else
                return "Unknown";
        }

       

        public string GetDevChSelPolText(string input)
        {
             if (input == nrf_raft_device_channel_selection_policy_t.nrf_raft_device_channel_selection_policy__successful.ToString())
                return Successful;
            else if (input == nrf_raft_device_channel_selection_policy_t.nrf_raft_device_channel_selection_policy__current.ToString())
                return Current;
             else return "Unknown";
        }

        /// <summary>
        /// Maps the 250, 1000 and 2000 kbit member names to "250 Kb", "1 Mb" and "2 Mb".
        /// </summary>
        public string GetDataRateText(string input)
        {
             if (input == nrf_raft_datarate_t.nrf_raft_datarate__250kbit.ToString())
                return D250Kb;
             else if (input == nrf_raft_datarate_t.nrf_raft_datarate__1000kbit.ToString())
                return D1Mb;
             else if (input == nrf_raft_datarate_t.nrf_raft_datarate__2000kbit.ToString())
                 return D2Mb;
             else return "Unknown";
        }


        /// <summary>
        /// Static, so it needs no instance. Any unmatched text, including null or a label such as
        /// "4 dBm", returns the 4 dBm member, so a caller cannot tell a bad name from a real 4 dBm
        /// setting.
        /// </summary>
        public static nrf_raft_tx_power_t GetPowerEnum(string power)
        {
            if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__4_dbm.ToString())
                return nrf_raft_tx_power_t.nrf_raft_tx_power__4_dbm;
            else if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__0_dbm.ToString())
                return nrf_raft_tx_power_t.nrf_raft_tx_power__0_dbm;
            else if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__n_4_dbm.ToString())
                return nrf_raft_tx_power_t.nrf_raft_tx_power__n_4_dbm;
            else if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__n_8_dbm.ToString())
                return nrf_raft_tx_power_t.nrf_raft_tx_power__n_8_dbm;
            else if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__n_12_dbm.ToString())
                return nrf_raft_tx_power_t.nrf_raft_tx_power__n_12_dbm;
            else if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__n_16_dbm.ToString())
                return nrf_raft_tx_power_t.nrf_raft_tx_power__n_16_dbm;
            else if (power == nrf_raft_tx_power_t.nrf_raft_tx_power__n_20_dbm.ToString())
                return nrf_raft_tx_power_t.nrf_raft_tx_power__n_20_dbm;
            else
                return nrf_raft_tx_power_t.nrf_raft_tx_power__4_dbm;
        }

    }
}
