/*
 * Covers the serial link end to end: live monitoring, reading every settings page, lost and
 * corrupt replies, writing edits back, per-pin editing without a line, and refused or unanswered
 * connections. Each test builds a Rig and seeds the Controller's registers or the live-values file
 * before Connect. It then pumps the form's timers with Until until the expected text appears. One
 * test answers on the line itself, from a thread that sends replies with fixed check bytes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DDC_cofigurator_control_software;
using Xunit;

public class ConnectionTests
{
    [Fact]
    public void MonitoringShowsTheControllersLiveValues()
    {
        using (var rig = new Rig())
        {
            // Each line of the live-values file holds an index and a value. The assertions below
            // tie index 24 to UI01's actual value, 2 to UI02's raw value, 62 to calculate value 02
            // and 86 to AO 01.
            File.WriteAllText(rig.LiveValues, "2 5.5\n24 21.5\n49 1\n62 12.5\n80 1\n86 650\n145 1\n");
            rig.Connect();
            // Samples pixel (1,1) of a lamp's background image. A lamp with no image yet reads
            // from a blank bitmap, whose pixel has equal R and G, so the wait below can't pass
            // early.
            Func<string, Color> lamp = name => ((Bitmap)rig.Get<PictureBox>(name).BackgroundImage ?? new Bitmap(2, 2)).GetPixel(1, 1);
            // The wait ends once schedule 5's lamp shows more green than red; the labels are
            // checked after that.
            rig.Until(() => lamp("PbSchedule5").G > lamp("PbSchedule5").R);
            Assert.Equal("Actual UI01= 21.50", rig.Text("LbActualUI1"));
            Assert.Equal("Raw UI02= 5.50", rig.Text("LbRawUI2"));
            Assert.Equal("Universal input 01 - Data Normal", rig.Text("GbInput1Status"));
            Assert.Equal("Universal input 02 - Data Out Of Range", rig.Text("GbInput2Status"));
            Assert.Equal("Calculate Value 02= 12.50", rig.Text("LbCalculateInput2"));
            Assert.Equal("AO 01= 650", rig.Text("LbAO01"));
            Assert.Equal("Updating Data ....", rig.Text("LbStatusOverview"));
            Assert.Matches(@"^\d\d : \d\d : \d\d$", rig.Text("LbTime"));
            // Relay 1's lamp must match schedule 5's, while relay 2's must differ from it.
            Assert.Equal(lamp("PbSchedule5"), lamp("PbRelay1"));
            Assert.NotEqual(lamp("PbRelay1"), lamp("PbRelay2"));
        }
    }

    [Fact]
    public void ReadDDCFillsEverySettingsPage()
    {
        using (var rig = new Rig())
        {
            var holding = rig.Controller.Holding;
            holding[0] = 2;
            holding[2] = 0x3FC0; // 1.5 in words 1-2
            holding[11] = 7;
            holding[336] = 3;
            holding[346] = 1;
            holding[348] = 9;
            holding[610] = 1;
            holding[615] = 42;
            holding[911] = 2;
            // Slot 0's start time sits at 913 and its delay at 929; 450 and 45 minutes show as
            // 07:30 and 00:45.
            holding[913] = 450;
            holding[929] = 45;
            rig.Connect();
            rig.ReadDDC();
            // The read ends with the progress bar at 100.
            Assert.Equal(100, rig.Get<ProgressBar>("progressBar1").Value);
            Assert.Equal(2, rig.Get<ComboBox>("CbUIType").SelectedIndex);
            Assert.Equal("1.50", rig.Text("TbUICalib"));
            Assert.Equal(7, rig.Get<ComboBox>("CbUIConnectChannel").SelectedIndex);
            Assert.Equal(3, rig.Get<ComboBox>("CbCalculateFunction").SelectedIndex);
            Assert.Equal(1, rig.Get<ComboBox>("CbRelayOverrideEnable").SelectedIndex);
            Assert.Equal(9, rig.Get<ComboBox>("CbRelayConnectChannel").SelectedIndex);
            Assert.Equal(1, rig.Get<ComboBox>("CbAOOverrideEnable").SelectedIndex);
            Assert.Equal("42", rig.Text("TbAOPValue"));
            Assert.Equal(2, rig.Get<ComboBox>("CbControlFrom").SelectedIndex);
            Assert.Equal("07:30", rig.Text("TbScheduleStartTime"));
            Assert.Equal("00:45", rig.Text("TbScheduleDelayTime"));
        }
    }

    [Fact]
    public void ReadDDCKeepsTheBlockWhoseReplyIsLost()
    {
        // Drops the reply to the function 3 request whose start-address bytes are 0 and 100, so
        // the block read from register 100 never arrives.
        using (var rig = new Rig(lost: request => request[1] == 3 && request[2] == 0 && request[3] == 100))
        {
            rig.Controller.Holding[50] = 1234;
            // Register 150 lies in the lost block, so its local copy must stay as it was, while
            // register 50 from an earlier block is taken up.
            short before = Globals.PointDataWrite[150];
            rig.Connect();
            rig.ReadDDC();
            // The timeout is reported in the status box, yet the read still goes on to report
            // completion.
            Assert.Contains("Read config Time out phase 1", rig.Text("TbGlobalStatus"));
            Assert.Equal(1234, Globals.PointDataWrite[50]);
            Assert.Equal(before, Globals.PointDataWrite[150]);
        }
    }

    [Fact]
    public void WriteDDCStoresTheEditsOfEveryPinInTheController()
    {
        using (var rig = new Rig())
        {
            rig.Connect();
            // Each edit is made with a different pin selected, and most selectors are moved away
            // before WriteDDC. The write must therefore send every pin's stored values, not just
            // those on screen.
            rig.Set("CbUISelectPin", 2);
            rig.Set("TbUIMaxReal", "100");
            rig.Set("CbUISelectPin", 0);
            rig.Set("TbUICalib", "0.5");
            rig.Set("CbAOSelectPin", 1);
            rig.Set("TbAOPValue", "5");
            rig.Set("CbRelaySetDOPin", 3);
            rig.Set("TbRelaySetpoint", "23.5");
            rig.Set("CbRelaySetDOPin", 0);
            rig.Set("CbPowerON", 1);
            rig.WriteDDC();
            var holding = rig.Controller.Holding;
            // UI pins are 12 words apart: pin 2's max value float sits at 2 × 12 + 9 = 33, and pin
            // 0's calibration sits at word 1.
            Assert.Equal(100f, Rig.Float(holding, 2 * 12 + 9));
            Assert.Equal(0.5f, Rig.Float(holding, 1));
            Assert.Equal(5, holding[625 + 5]);
            // Relay pins are also 12 words apart from 346, so pin 3's setpoint float is at 346 +
            // 36 + 3 = 385.
            Assert.Equal(23.5f, Rig.Float(holding, 346 + 3 * 12 + 3));
            Assert.Equal(1, holding[910]);
            // CbPowerON's index 1 ends up in register 933.
            Assert.Equal(1, holding[933]);
        }
    }

    [Fact]
    public void SwitchingPinsKeepsEachOnesEdits()
    {
        using (var rig = new Rig(standIn: false))
        {
            // Without a Controller and without connecting, pin switching is purely local. An
            // untouched pin shows 0, and an edited one shows its value again with two decimals.
            rig.Set("TbUICalib", "1.5");
            rig.Set("CbUISelectPin", 1);
            Assert.Equal("0", rig.Text("TbUICalib"));
            rig.Set("TbUICalib", "2.5");
            rig.Set("CbUISelectPin", 0);
            Assert.Equal("1.50", rig.Text("TbUICalib"));
            rig.Set("CbUISelectPin", 1);
            Assert.Equal("2.50", rig.Text("TbUICalib"));

            rig.Set("TbAOSetpoint", "20.5");
            rig.Set("CbAOSelectPin", 3);
            rig.Set("CbAOSelectPin", 0);
            Assert.Equal("20.50", rig.Text("TbAOSetpoint"));

            // The relay and calculate selectors keep their combo settings per pin and per channel
            // in the same way.
            rig.Set("CbRelayControlMode", 1);
            rig.Set("CbRelaySetDOPin", 5);
            Assert.Equal(0, rig.Get<ComboBox>("CbRelayControlMode").SelectedIndex);
            rig.Set("CbRelaySetDOPin", 0);
            Assert.Equal(1, rig.Get<ComboBox>("CbRelayControlMode").SelectedIndex);

            rig.Set("CbCalculateFunction", 2);
            rig.Set("CbCalculateChannel", 9);
            Assert.Equal(0, rig.Get<ComboBox>("CbCalculateFunction").SelectedIndex);
            rig.Set("CbCalculateChannel", 0);
            Assert.Equal(2, rig.Get<ComboBox>("CbCalculateFunction").SelectedIndex);
        }
    }

    [Fact]
    public void AWrongAddressTimesOut()
    {
        using (var rig = new Rig())
        {
            // An empty address must leave the form unconnected: the button keeps its Connect text,
            // timer1 stays off and the address box stays editable.
            rig.Connect("");
            Assert.Equal("Connect", rig.Text("BtConnect"));
            Assert.False(rig.Get<System.Windows.Forms.Timer>("timer1").Enabled);
            Assert.True(rig.Get<TextBox>("TbConnectAddress").Enabled);
            // The Controller was built for address 1, so requests to address 2 go unanswered and
            // the status turns to the timeout text, leading space included.
            rig.Connect("2");
            rig.Until(() => Globals.DisplayStatusOverview == " Receive Time out");
        }
    }

    [Fact]
    public void AReplyWithABadCrcLeavesTheValuesAsTheyWere()
    {
        // No Controller is started; this test's thread owns the controller end of the line.
        using (var rig = new Rig(standIn: false))
        using (var line = rig.OpenControllerEnd())
        {
            Globals.PointDataRead[86] = 650;
            new Thread(() =>
            {
                var request = new byte[8];
                try
                {
                    while (line.Read(request, 0, 8) == 8)
                    {
                        // Each 8-byte request gets a reply of address, function, byte count,
                        // request[5] × 2 data bytes and two check bytes. Every byte from index 3
                        // on, the check bytes included, is set to 9 rather than computed.
                        var reply = new byte[5 + request[5] * 2];
                        for (int i = 3; i < reply.Length; i++)
                            reply[i] = 9;
                        reply[0] = 1; reply[1] = 4; reply[2] = (byte)(request[5] * 2);
                        line.Write(reply, 0, reply.Length);
                        line.Flush();
                    }
                }
                catch (IOException) { }
            }) { IsBackground = true }.Start();
            rig.Connect();
            rig.Until(() => rig.Text("TbGlobalStatus").Contains("Wrong data - Please check your connection"));
            Assert.Equal("Wrong data - Please check your connection", Globals.DisplayStatusOverview);
            // The seeded 650 must survive the rejected replies.
            Assert.Equal(650, Globals.PointDataRead[86]);
        }
    }
}
