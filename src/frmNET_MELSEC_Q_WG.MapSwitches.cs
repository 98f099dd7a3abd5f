/*
 * Keeps the editing controls of eight numbered mapping slots usable only while that slot's enable
 * check box is ticked, and releases the form's component container when the form is disposed. Each
 * of the eight handlers reads one check box and copies its state to seven controls of the same
 * slot: six named per slot plus one entry of the shared cfg_map_types collection. Slot n uses
 * index n - 1 of cfg_map_types, so slot 1 reads index 0 and slot 8 reads index 7. That collection
 * therefore needs at least eight entries. The handlers share no state other than these controls,
 * so they can run in any order.
 */
using System;
using System.Windows.Forms;
namespace PriveLix
{
    public partial class frmNET_MELSEC_Q_WG : MainBaseEx
    {
        /// <summary>
        /// Handler for slot 1. Both branches set the same seven controls, so afterwards every one
        /// of them matches the check box; a control added to only one branch would keep whatever
        /// state it had before.
        /// </summary>
        private void cfg_map_enable1_CheckedChanged_1(Object sender, EventArgs e)
        {
            // Ticked enables all seven controls and unticked disables them; this code only flips
            // Enabled and leaves the values the user already entered untouched.
            if (cfg_map_enable1.Checked)
            {
                cfg_map_mod1.Enabled = true;
                cfg_map_ip1.Enabled = true;
                cfg_map_port1.Enabled = true;
                cfg_map_listen1.Enabled = true;
                cfg_map_type1.Enabled = true;
                // Slot 1 maps to index 0 of cfg_map_types, one less than the slot number in the
                // other control names.
                cfg_map_types[0].Enabled = true;
                cfg_map_connectmode1.Enabled = true;
            }
            else
            {
                cfg_map_mod1.Enabled = false;
                cfg_map_ip1.Enabled = false;
                cfg_map_port1.Enabled = false;
                cfg_map_listen1.Enabled = false;
                cfg_map_type1.Enabled = false;
                cfg_map_types[0].Enabled = false;
                cfg_map_connectmode1.Enabled = false;
            }
        }

        /// <summary>
        /// Slot 2 follows the same pattern as slot 1 and touches none of slot 1's controls, so
        /// toggling one slot never changes another.
        /// </summary>
        private void cfg_map_enable2_CheckedChanged_1(Object sender, EventArgs e)
        {
            if (cfg_map_enable2.Checked)
            {
                cfg_map_mod2.Enabled = true;
                cfg_map_ip2.Enabled = true;
                cfg_map_port2.Enabled = true;
                cfg_map_listen2.Enabled = true;
                cfg_map_type2.Enabled = true;
                // Slot 2 maps to index 1; the offset of one applies to every handler.
                cfg_map_types[1].Enabled = true;
                cfg_map_connectmode2.Enabled = true;
            }
            else
            {
                cfg_map_mod2.Enabled = false;
                cfg_map_ip2.Enabled = false;
                cfg_map_port2.Enabled = false;
                cfg_map_listen2.Enabled = false;
                cfg_map_type2.Enabled = false;
                cfg_map_types[1].Enabled = false;
                cfg_map_connectmode2.Enabled = false;
            }
        }

        /// <summary>
        /// Slot 3 uses the same pattern, with cfg_map_types index 2.
        /// </summary>
        private void cfg_map_enable3_CheckedChanged_1(Object sender, EventArgs e)
        {
            if (cfg_map_enable3.Checked)
            {
                cfg_map_mod3.Enabled = true;
                cfg_map_ip3.Enabled = true;
                cfg_map_port3.Enabled = true;
                cfg_map_listen3.Enabled = true;
                cfg_map_type3.Enabled = true;
                cfg_map_types[2].Enabled = true;
                cfg_map_connectmode3.Enabled = true;
            }
            else
            {
                cfg_map_mod3.Enabled = false;
                cfg_map_ip3.Enabled = false;
                cfg_map_port3.Enabled = false;
                cfg_map_listen3.Enabled = false;
                cfg_map_type3.Enabled = false;
                cfg_map_types[2].Enabled = false;
                cfg_map_connectmode3.Enabled = false;
            }
        }

        /// <summary>
        /// Slot 4 uses the same pattern, with cfg_map_types index 3.
        /// </summary>
        private void cfg_map_enable4_CheckedChanged_1(Object sender, EventArgs e)
        {
            if (cfg_map_enable4.Checked)
            {
                cfg_map_mod4.Enabled = true;
                cfg_map_ip4.Enabled = true;
                cfg_map_port4.Enabled = true;
                cfg_map_listen4.Enabled = true;
                cfg_map_type4.Enabled = true;
                cfg_map_types[3].Enabled = true;
                cfg_map_connectmode4.Enabled = true;
            }
            else
            {
                cfg_map_mod4.Enabled = false;
                cfg_map_ip4.Enabled = false;
                cfg_map_port4.Enabled = false;
                cfg_map_listen4.Enabled = false;
                cfg_map_type4.Enabled = false;
                cfg_map_types[3].Enabled = false;
                cfg_map_connectmode4.Enabled = false;
            }
        }

        /// <summary>
        /// Slot 5 uses the same pattern, with cfg_map_types index 4.
        /// </summary>
        private void cfg_map_enable5_CheckedChanged_1(Object sender, EventArgs e)
        {
            if (cfg_map_enable5.Checked)
            {
                cfg_map_mod5.Enabled = true;
                cfg_map_ip5.Enabled = true;
                cfg_map_port5.Enabled = true;
                cfg_map_listen5.Enabled = true;
                cfg_map_type5.Enabled = true;
                cfg_map_types[4].Enabled = true;
                cfg_map_connectmode5.Enabled = true;
            }
            else
            {
                cfg_map_mod5.Enabled = false;
                cfg_map_ip5.Enabled = false;
                cfg_map_port5.Enabled = false;
                cfg_map_listen5.Enabled = false;
                cfg_map_type5.Enabled = false;
                cfg_map_types[4].Enabled = false;
                cfg_map_connectmode5.Enabled = false;
            }
        }

        /// <summary>
        /// Slot 6 uses the same pattern, with cfg_map_types index 5.
        /// </summary>
        private void cfg_map_enable6_CheckedChanged_1(Object sender, EventArgs e)
        {
            if (cfg_map_enable6.Checked)
            {
                cfg_map_mod6.Enabled = true;
                cfg_map_ip6.Enabled = true;
                cfg_map_port6.Enabled = true;
                cfg_map_listen6.Enabled = true;
                cfg_map_type6.Enabled = true;
                cfg_map_types[5].Enabled = true;
                cfg_map_connectmode6.Enabled = true;
            }
            else
            {
                cfg_map_mod6.Enabled = false;
                cfg_map_ip6.Enabled = false;
                cfg_map_port6.Enabled = false;
                cfg_map_listen6.Enabled = false;
                cfg_map_type6.Enabled = false;
                cfg_map_types[5].Enabled = false;
                cfg_map_connectmode6.Enabled = false;
            }
        }

        /// <summary>
        /// Slot 7 uses the same pattern, with cfg_map_types index 6.
        /// </summary>
        private void cfg_map_enable7_CheckedChanged_1(Object sender, EventArgs e)
        {
            if (cfg_map_enable7.Checked)
            {
                cfg_map_mod7.Enabled = true;
                cfg_map_ip7.Enabled = true;
                cfg_map_port7.Enabled = true;
                cfg_map_listen7.Enabled = true;
                cfg_map_type7.Enabled = true;
                cfg_map_types[6].Enabled = true;
                cfg_map_connectmode7.Enabled = true;
            }
            else
            {
                cfg_map_mod7.Enabled = false;
                cfg_map_ip7.Enabled = false;
                cfg_map_port7.Enabled = false;
                cfg_map_listen7.Enabled = false;
                cfg_map_type7.Enabled = false;
                cfg_map_types[6].Enabled = false;
                cfg_map_connectmode7.Enabled = false;
            }
        }

        /// <summary>
        /// Slot 8 is the last slot and uses the highest index read from cfg_map_types.
        /// </summary>
        private void cfg_map_enable8_CheckedChanged_1(Object sender, EventArgs e)
        {
            if (cfg_map_enable8.Checked)
            {
                cfg_map_mod8.Enabled = true;
                cfg_map_ip8.Enabled = true;
                cfg_map_port8.Enabled = true;
                cfg_map_listen8.Enabled = true;
                cfg_map_type8.Enabled = true;
                // Index 7 is the largest index used, so cfg_map_types must hold at least eight
                // entries; with fewer, this line would throw IndexOutOfRangeException when the
                // handler runs.
                cfg_map_types[7].Enabled = true;
                cfg_map_connectmode8.Enabled = true;
            }
            else
            {
                cfg_map_mod8.Enabled = false;
                cfg_map_ip8.Enabled = false;
                cfg_map_port8.Enabled = false;
                cfg_map_listen8.Enabled = false;
                cfg_map_type8.Enabled = false;
                cfg_map_types[7].Enabled = false;
                cfg_map_connectmode8.Enabled = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, where disposing is true, and
            // only if one was ever created; when disposing is false, managed objects are left
            // alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, so the base form's own cleanup happens whether or not the
            // container existed.
            base.Dispose(disposing);
        }
    }
}
