/*
 * Drives the form through Rig to check that schedule, delay and per-pin edits survive switching
 * their selector combos. It also checks that they reach the Controller's holding registers on
 * WriteDDC, survive a save and load through the file dialogs, and are replaced by what ReadDDC
 * brings back. The tests built with standIn: false never connect.
 */
using System.IO;
using System.Windows.Forms;
using DDC_cofigurator_control_software;
using Xunit;

public class ConfigurationTests
{
    [Fact]
    public void ScheduleSlotsKeepTheirTimesAndReachTheController()
    {
        using (var rig = new Rig())
        {
            rig.Connect();
            // Slot 2's start and active times are edited, then slot 5 is shown; a slot never
            // edited shows 00:00, and going back to slot 2 must bring 07:30 and 02:15 back.
            rig.Set("CbScheduleHour", 2);
            rig.Set("TbScheduleStartTime", "07:30");
            rig.Set("TbScheduleActiveTime", "02:15");
            rig.Set("CbScheduleHour", 5);
            Assert.Equal("00:00", rig.Text("TbScheduleStartTime"));
            rig.Set("TbScheduleStartTime", "18:00");
            rig.Set("CbScheduleHour", 2);
            Assert.Equal("07:30", rig.Text("TbScheduleStartTime"));
            Assert.Equal("02:15", rig.Text("TbScheduleActiveTime"));
            // Delay slot 3's time must outlive a visit to slot 1.
            rig.Set("CbScheduleDelay", 3);
            rig.Set("TbScheduleDelayTime", "00:45");
            rig.Set("CbScheduleDelay", 1);
            rig.Set("CbScheduleDelay", 3);
            Assert.Equal("00:45", rig.Text("TbScheduleDelayTime"));
            rig.WriteDDC();
            var holding = rig.Controller.Holding;
            // Times are stored as minutes: 07:30 gives 7 × 60 + 30 = 450 and 02:15 gives 135. Slot
            // 5's start at 923 is six words past slot 2's at 917, so slots are two words apart.
            Assert.Equal(new short[] { 450, 135 }, new[] { holding[917], holding[918] });
            Assert.Equal(18 * 60, holding[923]);
            Assert.Equal(45, holding[932]);
        }
    }

    [Fact]
    public void UpdateTimeSetsTheControllersClock()
    {
        using (var rig = new Rig())
        {
            rig.Connect();
            // The negative time is stored as -30, which is -1 × 60 + 30; this first click waits
            // only for Need2SetTime to clear.
            rig.Set("TbUpdateHour", "-1:30");
            rig.Click("BtUpdateTime");
            rig.Until(() => !Globals.Need2SetTime);
            Assert.Equal(-30, rig.Controller.Holding[934]);
            rig.Set("TbUpdateHour", "10:30");
            rig.Click("BtUpdateTime");
            // The labels show the time with spaced colons, and LbTime's seconds are left
            // unchecked; 630 is 10 × 60 + 30.
            rig.Until(() => rig.Text("LbTime1") == "10 : 30");
            Assert.StartsWith("10 : 30 : ", rig.Text("LbTime"));
            Assert.Equal(630, rig.Controller.Holding[934]);
        }
    }

    [Fact]
    public void ASavedConfigurationLoadsBackWhole()
    {
        using (var rig = new Rig(standIn: false))
        {
            string file = Path.Combine(rig.Folder, "Config.xml");
            rig.Set("TbUICalib", "1.5");
            rig.Set("CbUISelectPin", 4);
            rig.Set("CbScheduleDelay", 3);
            rig.Set("TbScheduleDelayTime", "00:45");
            // The delay selector is moved off slot 3 before saving, so slot 3's 00:45 must already
            // have been stored when the selector changed.
            rig.Set("CbScheduleDelay", 0);
            Assert.Null(rig.Answer("BtSavePC", file));
            // These edits overwrite the saved values, so the load has something to restore.
            rig.Set("CbUISelectPin", 0);
            rig.Set("TbUICalib", "0");
            rig.Set("CbScheduleDelay", 3);
            rig.Set("TbScheduleDelayTime", "00:00");
            rig.Set("CbScheduleDelay", 0);
            Assert.Null(rig.Answer("BtLoadPC", file));
            // Calibration comes back formatted with two decimals.
            Assert.Equal("1.50", rig.Text("TbUICalib"));
            rig.Set("CbScheduleDelay", 3);
            Assert.Equal("00:45", rig.Text("TbScheduleDelayTime"));
        }
    }

    [Fact]
    public void AFileThatIsNotAConfigurationIsRefused()
    {
        using (var rig = new Rig(standIn: false))
        {
            string file = Path.Combine(rig.Folder, "Other.xml");
            File.WriteAllText(file, "<Table><POINTLIST><No>0</No></POINTLIST></Table>");
            // The configuration load rejects a file holding a POINTLIST element and shows this
            // message box text.
            Assert.Equal("Wrong config file", rig.Answer("BtLoadPC", file));
        }
    }

    [Fact]
    public void ReadDDCShowsChannelOnesFunctionWhateverChannelWasOnScreen()
    {
        using (var rig = new Rig())
        {
            rig.Controller.Holding[336] = 2;
            rig.Connect();
            // Channel 3 and function 1 are put on screen; after the read, the function combo shows
            // register 336's value of 2 all the same.
            rig.Set("CbCalculateChannel", 3);
            rig.Set("CbCalculateFunction", 1);
            rig.ReadDDC();
            Assert.Equal(2, rig.Get<ComboBox>("CbCalculateFunction").SelectedIndex);
        }
    }

    [Fact]
    public void ReadDDCShowsTheAnalogOutputsControlEnable()
    {
        using (var rig = new Rig())
        {
            rig.Connect();
            rig.Set("CbAOControlEnable", 1);
            rig.ReadDDC();
            // The edited index 1 does not outlive the read.
            Assert.Equal(0, rig.Get<ComboBox>("CbAOControlEnable").SelectedIndex);
        }
    }

    [Fact]
    public void ReadDDCKeepsTheScheduleSlotsJustRead()
    {
        using (var rig = new Rig())
        {
            rig.Controller.Holding[917] = 600;
            rig.Connect();
            rig.Set("CbScheduleHour", 2);
            rig.Set("TbScheduleStartTime", "05:00");
            rig.ReadDDC();
            rig.Set("CbScheduleHour", 2);
            // 600 minutes reads back as 10:00, replacing the unsaved 05:00 edit of slot 2.
            Assert.Equal("10:00", rig.Text("TbScheduleStartTime"));
        }
    }
}
