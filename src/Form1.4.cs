using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace DDC_cofigurator_control_software
{
    public partial class Form1 : Form
    {
        //***********************************************************
        //**********Update schedule hour when combo box changes***********************
        //***********************************************************
        private void CbScheduleHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateScheduleHour(CbScheduleHour.SelectedIndex);
        }
        //***********************************************************
        //**********Update schedule delay when combo box changes***********************
        //***********************************************************
        private void CbScheduleDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateScheduleDelay(CbScheduleDelay.SelectedIndex);
        }
        //***********************************************************
        //**********Set time of device ***********************
        //***********************************************************
        private void TbUpdateTime_Click(object sender, EventArgs e)
        {
            // The background worker sends register 934 on its next run and clears the flag.
            Globals.PointDataWrite[Globals.Write_Set_Time] = GetTimeValue(TbUpdateHour.Text);
            Globals.Need2SetTime = true;
        }
    }
}
