/*
 * Tests the point-list page: growing and shrinking its table, writing it to and reading it from
 * the Controller, lost replies during a read, and saving and loading XML files. The Controller's
 * PointList holds two header words, then seven words per point starting at index 2. Each point's
 * float and flag sit in holding registers from 1000 + 3 × row.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DDC_cofigurator_control_software;
using Xunit;

public class PointListTests
{
    /// <summary>
    /// Returns a row's cell values as text; a null cell throws.
    /// </summary>
    static string[] Row(Rig rig, int index)
    {
        return rig.Get<DataGridView>("TablePointList").Rows[index].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray();
    }

    [Fact]
    public void ANewCountGrowsTheTable()
    {
        using (var rig = new Rig(standIn: false))
        {
            var table = rig.Get<DataGridView>("TablePointList");
            rig.Set("TbNumberOfPoint", "3");
            // A new row gets defaults: its one-based number, then 1, 4, 1, 3, 255, 0, 1, 0, 0.
            Assert.Equal(new[] { "3", "1", "4", "1", "3", "255", "0", "1", "0", "0" }, Row(rig, 2));
            table.Rows[1].Cells[1].Value = "9";
            // Shrinking to 1 row and growing back to 4 must keep row 1's edited cell, so dropped
            // rows come back with their edits.
            rig.Set("TbNumberOfPoint", "1");
            rig.Set("TbNumberOfPoint", "4");
            Assert.Equal(4, table.RowCount);
            Assert.Equal("9", Row(rig, 1)[1]);
        }
    }

    [Fact]
    public void UpdatePointWritesTheTableToTheController()
    {
        using (var rig = new Rig())
        {
            rig.Connect();
            rig.Set("TbNumberOfPoint", "3");
            // The assertions below show CbRemoteBaud's index going into PointList word 0 and the
            // point count into word 1.
            rig.Set("CbRemoteBaud", 4);
            var table = rig.Get<DataGridView>("TablePointList");
            string[] point = { "2", "5", "3", "40", "4", "12", "1", "10", "21.5", "1" };
            // Cell 0 holds the row number and is left as it is.
            for (int k = 1; k < 10; k++)
                table.Rows[1].Cells[k].Value = point[k];
            rig.Click("BtUpdatePoint");
            rig.Until(() => rig.Text("LbPointStatus").Contains("Write Data Completed!"));
            var points = rig.Controller.PointList;
            Assert.Equal(new short[] { 4, 3 }, points.Take(2));
            // Row 1's seven words start at 2 + 7 = 9; row 2 was never edited and keeps the
            // defaults at 16.
            Assert.Equal(new short[] { 5, 3, 40, 4, 12, 1, 10 }, points.Skip(2 + 7).Take(7));
            Assert.Equal(new short[] { 1, 4, 1, 3, 255, 0, 1 }, points.Skip(2 + 14).Take(7));
            // Row 1's float is at 1000 + 3 = 1003 and its flag at 1005.
            Assert.Equal(21.5f, Rig.Float(rig.Controller.Holding, 1003));
            Assert.Equal(1, rig.Controller.Holding[1005]);
        }
    }

    [Fact]
    public void LoadPointRightAfterStartReadsAllThirtyPoints()
    {
        using (var rig = new Rig())
        {
            var points = rig.Controller.PointList;
            points[0] = 1;
            points[1] = 30;
            for (int i = 0; i < 30; i++)
                points[2 + i * 7] = (short)(100 + i);
            // Row 29's float takes registers 1087 and 1088, with only the second one set, and its
            // flag is at 1089.
            rig.Controller.Holding[1000 + 29 * 3 + 1] = 0x41AC; // 21.5
            rig.Controller.Holding[1000 + 29 * 3 + 2] = 1;
            rig.Connect();
            rig.Click("BtLoadPoint");
            rig.Until(() => rig.Text("LbPointStatus").Contains("Read Data Completed!") && !Globals.Need2UpdateConfigTablePointlist);
            Assert.Equal(30, rig.Get<DataGridView>("TablePointList").RowCount);
            Assert.Equal("30", rig.Text("TbNumberOfPoint"));
            // Word 0's value 1 selects baud index 1, and word 1's value 30 sets both the count box
            // and the row total.
            Assert.Equal(1, rig.Get<ComboBox>("CbRemoteBaud").SelectedIndex);
            Assert.Equal(new[] { "30", "129", "0", "0", "0", "0", "0", "0", "21.5", "1" }, Row(rig, 29));
        }
    }

    [Fact]
    public void LoadPointKeepsTheBlocksWhoseRepliesAreLost()
    {
        // Loses the replies to the function 25 request whose address low byte is 100, and to the
        // function 3 request starting at 0x03E8 = 1000.
        using (var rig = new Rig(lost: request => request[1] == 25 && request[3] == 100 || request[1] == 3 && request[2] == 3 && request[3] == 232))
        {
            var points = rig.Controller.PointList;
            points[1] = 30;
            for (int i = 0; i < 30; i++)
                points[2 + i * 7] = (short)(100 + i);
            // Snapshots of the ranges the lost replies would have filled.
            var block = Globals.PointListConfig.Skip(100).Take(100).ToArray();
            var registers = Globals.PointDataWrite.Skip(1000).Take(100).ToArray();
            rig.Connect();
            rig.Click("BtLoadPoint");
            rig.Until(() => rig.Text("LbPointStatus").Contains("Read Data Completed!") && !Globals.Need2UpdateConfigTablePointlist);
            Assert.Contains("Receive Time out phase 1", rig.Text("LbPointStatus"));
            // Row 29's first word, at 2 + 29 × 7 = 205, lies outside the lost range of 100 to 199,
            // so it still loads as 129.
            Assert.Equal("129", Row(rig, 29)[1]);
            Assert.Equal(block, Globals.PointListConfig.Skip(100).Take(100));
            Assert.Equal(registers, Globals.PointDataWrite.Skip(1000).Take(100));
        }
    }

    [Fact]
    public void ASavedPointListLoadsBack()
    {
        using (var rig = new Rig(standIn: false))
        {
            string file = Path.Combine(rig.Folder, "PointList.xml");
            // The list is saved with 2 rows and an edited cell; both are changed before loading.
            rig.Set("TbNumberOfPoint", "2");
            rig.Get<DataGridView>("TablePointList").Rows[1].Cells[3].Value = "77";
            string[] saved = Row(rig, 1);
            Assert.Null(rig.Answer("BtSaveFile", file));
            rig.Set("TbNumberOfPoint", "4");
            rig.Get<DataGridView>("TablePointList").Rows[1].Cells[3].Value = "1";
            Assert.Null(rig.Answer("BtLoadFile", file));
            // The load sets both the row count and the count text box from the file.
            Assert.Equal(2, rig.Get<DataGridView>("TablePointList").RowCount);
            Assert.Equal("2", rig.Text("TbNumberOfPoint"));
            Assert.Equal(saved, Row(rig, 1));
        }
    }

    [Fact]
    public void AFileThatIsNotAPointListIsRefused()
    {
        using (var rig = new Rig(standIn: false))
        {
            string file = Path.Combine(rig.Folder, "Config.xml");
            // A POINTLIST whose first No is 1 is still refused by the point-list load, with the
            // same text the configuration load uses.
            File.WriteAllText(file, "<Table><POINTLIST><No>1</No></POINTLIST></Table>");
            Assert.Equal("Wrong config file", rig.Answer("BtLoadFile", file));
        }
    }
}
