/*
 * Starts the data logger on live values from the Controller, then checks the CSV's header and
 * first rows, and that pausing stops new rows.
 */
using System.IO;
using System.Linq;
using DDC_cofigurator_control_software;
using Xunit;

public class DataLoggerTests
{
    [Fact]
    public void TheLoggerWritesTheLiveValuesUnderTheTitlesSet()
    {
        using (var rig = new Rig())
        {
            File.WriteAllText(rig.LiveValues, "24 21.5\n46 3.25\n80 1\n86 650\n");
            // The logger appends .csv to the name set here.
            Globals.FileNameCSV = Path.Combine(rig.Folder, "Datalog");
            string file = Globals.FileNameCSV + ".csv";
            rig.Connect();
            rig.Until(() => rig.Text("LbActualUI1") == "Actual UI01= 21.50");
            rig.Set("TbLogUI01", "Supply");
            rig.Set("TbLogTimeCycle", "0.2");
            rig.Click("BtLogStart");
            // Waits for the header plus two data rows.
            rig.Until(() => File.Exists(file) && File.ReadAllLines(file).Length >= 3);
            rig.Click("BtLogPause");
            var lines = File.ReadAllLines(file);
            // The title typed in TbLogUI01 replaces UI01 in the header, while the other columns
            // keep their default names.
            Assert.Equal("No,Time,Supply," + string.Join(",", "UI02 UI03 UI04 UI05 UI06 UI07 UI08 UI09 UI10 UI11 UI12 AO01 AO02 AO03 AO04 DO01 DO02 DO03 DO04 DO05 DO06".Split(' ')), lines[0]);
            var row = lines[1].Split(',');
            Assert.Equal(new[] { "0", "21.50" }, new[] { row[0], row[2] });
            Assert.Equal("3.25", row[13]);
            // Columns 14 to 19 are AO01 to AO04, DO01 and DO02; index 86 fed AO01 and index 80 fed
            // DO01.
            Assert.Equal(new[] { "650", "0", "0", "0", "1", "0" }, row.Skip(14).Take(6));
            Assert.StartsWith("1,", lines[2]);
            int count = lines.Length;
            // After the pause, 700 ms of timer ticks must add no rows.
            rig.Run(700);
            Assert.Equal(count, File.ReadAllLines(file).Length);
        }
    }
}
