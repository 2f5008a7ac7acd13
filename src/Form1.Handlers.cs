/*
 * Windows Forms event handlers that turn user actions into values in the shared static buffers of
 * Globals. Request flags such as Need2SetTime, NeedReadPointList and NeedWritePointList are then
 * picked up by other code that talks to the device. Each handler that writes to the device fills
 * its buffer words first and raises its flag last, so the data is in place before the request is
 * seen. The handlers also save and load the point table as XML. A data logger appends words from
 * PointDataRead to a CSV file on every LogTimer tick.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DDC_cofigurator_control_software
{
    public partial class Form1 : Form
    {
        //***********************************************************
        //**********Update schedule hour when combo box changes***********************
        //***********************************************************
        private void CbScheduleHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is passed on unchanged, so an empty selection arrives as -1.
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
        private void BtUpdateTime_Click(object sender, EventArgs e)
        {
            // The background worker sends register 934 on its next run and clears the flag.
            Globals.PointDataWrite[Globals.Write_Set_Time] = GetTimeValue(TbUpdateHour.Text);
            // Set after the value is stored, so whoever acts on the flag finds the new time
            // already in word 934.
            Globals.Need2SetTime = true;
        }
        //***********************************************************
        //**********Grow point table when number of points changes***********************
        //***********************************************************
        private void TbNumberOfPoint_TextChanged(object sender, EventArgs e)
        {
            int count;
            // Text that is not a whole number is ignored. TextChanged fires on every keystroke, so
            // typing "12" asks for 1 row and then 12.
            if (int.TryParse(TbNumberOfPoint.Text, out count))
            {
                // The request is capped at 250 points, so "300" asks for 250 rows. A negative
                // number passes through unchanged.
                AddPointListRows(Math.Min(count, Globals.Write_MAX_Point_Count));
            }
        }
        //***********************************************************
        //**********Read point list inside device ***********************
        //***********************************************************
        private void BtLoadPoint_Click(object sender, EventArgs e)
        {
            // The table, the count and the baud are filled by timer1_Tick once the read is done.
            Globals.NeedReadPointList = true;
        }
        //***********************************************************
        //**********Write point list inside device ***********************
        //***********************************************************
        private void BtUpdatePoint_Click(object sender, EventArgs e)
        {
            // The inverse of update_pointlist_to_table: 7 words a point from 2 in PointListConfig,
            // value and status 3 words a point from 1000 in PointDataWrite.
            int count = Math.Min(int.Parse(TbNumberOfPoint.Text), TablePointList.RowCount);
            // The baud index goes into word 0 and the count into word 1, ahead of the first point
            // at word 2.
            Globals.PointListConfig[Globals.Write_MasterBaud] = (short)CbRemoteBaud.SelectedIndex;
            Globals.PointListConfig[Globals.Write_POINT_Count] = (short)count;
            for (int i = 0; i < count; i++)
            {
                DataGridViewCellCollection cells = TablePointList.Rows[i].Cells;
                for (int k = 0; k < Globals.Write_POINT_NO_PARA; k++)
                {
                    // Columns 1 to 7 map to offsets 2 to 8 of the point, skipping column 0, the
                    // "No" column. Point i=1, k=0 lands at 2 + 7 + 0 = 9. The last point, 249,
                    // ends at word 1750, within the 2600-word array.
                    Globals.PointListConfig[Globals.Write_POINT_ADDRESS1 + i * Globals.Write_POINT_NO_PARA + k] = short.Parse(cells[1 + k].Value.ToString());
                }
                // Point i=2 has its value written at word 1006 and its status at 1008. A cell with
                // a null Value makes ToString throw.
                UpdateData2Buffer(cells[8].Value.ToString(), Globals.Write_Point_ValueA + i * 3, 1);
                Globals.PointDataWrite[Globals.Write_Point_Status + i * 3] = short.Parse(cells[9].Value.ToString());
            }
            // Raised only after every point is copied.
            Globals.NeedWritePointList = true;
        }
        //***********************************************************
        //**********Save point list to XML file on PC ***********************
        //***********************************************************
        private void BtSaveFile_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "PointList.xml";
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Each row of the table becomes one node through createModbusPointNode, in row
                // order.
                WriteXmlTable(saveFileDialog1.FileName, xmlWriter =>
                {
                    foreach (DataGridViewRow row in TablePointList.Rows)
                    {
                        // Convert.ToString turns a null cell value into an empty string, so blank
                        // cells are saved as empty fields rather than throwing.
                        string[] cells = row.Cells.Cast<DataGridViewCell>().Select(cell => Convert.ToString(cell.Value)).ToArray();
                        // The ten fields are passed in column order, so the table needs at least
                        // ten columns.
                        createModbusPointNode(cells[0], cells[1], cells[2], cells[3], cells[4], cells[5], cells[6], cells[7], cells[8], cells[9], xmlWriter);
                    }
                });
            }
        }
        //***********************************************************
        //**********Load point list from XML file on PC ***********************
        //***********************************************************
        private void BtLoadFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "PointList.xml";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    XDocument loaded = LoadXmlFile(openFileDialog1.FileName);
                    // Each POINTLIST element must hold all ten fields that createModbusPointNode writes.
                    string[] fields = { "No", "ModbusAddress", "ModbusRegType", "ModbusRegID", "ModbusDataType",
                        "ModbusInternalID", "ModbusReadWrite", "ModbusScale10x", "ModbusValue", "ModbusStatus" };
                    // A POINTLIST element missing any field makes Element return null, and reading
                    // its Value throws. ToArray reads the whole file before the table is cleared,
                    // so a bad file leaves the current rows as they were.
                    string[][] points = loaded.Descendants("POINTLIST").Select(point => fields.Select(field => point.Element(field).Value).ToArray()).ToArray();
                    TablePointList.Rows.Clear();
                    foreach (string[] point in points)
                    {
                        TablePointList.Rows.Add(point);
                    }
                    // Changing this text fires TbNumberOfPoint_TextChanged, which asks
                    // AddPointListRows for the loaded count, up to 250.
                    TbNumberOfPoint.Text = points.Length.ToString();
                }
                catch
                {
                    // Any failure in the try block gets the same message, whether it comes from
                    // reading the file or from a missing field.
                    MessageBox.Show("Wrong config file");
                }
            }
        }
        //***********************************************************
        //**********Start data logger ***********************
        //***********************************************************
        private void BtLogStart_Click(object sender, EventArgs e)
        {
            // The cycle is given in seconds.
            Globals.Writinglog = true;
            // "0.5" gives 500 ms. Text that is not a number makes float.Parse throw. A result
            // below 1 ms is refused by the Windows Forms timer with ArgumentOutOfRangeException.
            LogTimer.Interval = (int)(float.Parse(TbLogTimeCycle.Text) * 1000);
            LogTimer.Enabled = true;
        }
        //***********************************************************
        //**********Pause data logger ***********************
        //***********************************************************
        private void BtLogPause_Click(object sender, EventArgs e)
        {
            Globals.Writinglog = false;
            // CSV_IndexRow is kept, so a later start goes on numbering in the same file without a
            // new header.
            LogTimer.Enabled = false;
        }
        //***********************************************************
        //**********Choose folder of data log ***********************
        //***********************************************************
        private void BtLogFolder_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog whether or not a folder is chosen.
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    // The new file starts with its own header.
                    Globals.FileNameCSV = Path.Combine(folderDialog.SelectedPath, "Datalog");
                    // The name is stored without its extension, and LogTimer_Tick adds ".csv".
                    // Since the file is opened for appending, an existing Datalog.csv in that
                    // folder gets the new header after its old rows.
                    Globals.CSV_IndexRow = 0;
                }
            }
        }
        //***********************************************************
        //**********Append live values to data log ***********************
        //***********************************************************
        private void LogTimer_Tick(object sender, EventArgs e)
        {
            // Actual UI01-12, AO01-04 and DO01-06, as the Monitoring tab shows them.
            TextBox[] titles = { TbLogUI01, TbLogUI02, TbLogUI03, TbLogUI04, TbLogUI05, TbLogUI06, TbLogUI07, TbLogUI08,
                TbLogUI09, TbLogUI10, TbLogUI11, TbLogUI12, TbLogAO01, TbLogAO02, TbLogAO03, TbLogAO04,
                TbLogDO01, TbLogDO02, TbLogDO03, TbLogDO04, TbLogDO05, TbLogDO06 };
            // The 12 inputs are read by GetFloatValue from word pairs starting at 24, 26 and on to
            // 46 (24 + 2 × 11). Then come raw words 86–89 and 80–85, in the same order as the 22
            // titles.
            string[] values = Enumerable.Range(0, 12).Select(k => GetFloatValue(24 + 2 * k, Globals.PointDataRead))
                .Concat(Enumerable.Range(86, 4).Concat(Enumerable.Range(80, 6)).Select(k => Globals.PointDataRead[k].ToString())).ToArray();
            // AppendText creates the file if needed, and the writer is disposed every tick, so the
            // file is not held open between ticks.
            using (StreamWriter writer = File.AppendText(Globals.FileNameCSV + ".csv"))
            {
                if (Globals.CSV_IndexRow == 0)
                {
                    // The header takes the captions from the log text boxes as they read at the
                    // time of the first row.
                    writer.WriteLine("No,Time," + string.Join(",", titles.Select(title => title.Text)));
                }
                writer.WriteLine(Globals.CSV_IndexRow + "," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + string.Join(",", values));
            }
            // Counted after the write, so the header is written only on the first tick after a
            // reset.
            Globals.CSV_IndexRow++;
        }
    }
}
