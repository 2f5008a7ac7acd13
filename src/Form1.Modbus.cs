/*
 * Runs the Modbus RTU serial exchanges with the device on a background worker, and handles the
 * form actions that fill, load and save the register image. Each run of backgroundWorker1_DoWork
 * does one job, chosen by flags in Globals that the button handlers raise: read or write the
 * configuration registers, read or write the point list, set the time, or poll live values.
 * Configuration registers live in Globals.PointDataWrite, the point list in
 * Globals.PointListConfig, and polled values in Globals.PointDataRead. Every frame sent or
 * accepted is framed with ModRTU_CRC. Save and load to a PC file turn PointDataWrite entries into
 * CONFIG elements of an XML table and back.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Linq;

namespace DDC_cofigurator_control_software
{

    public partial class Form1 : Form
    {
        //***********************************************************
        //**********Background thread ***********************
        //***********************************************************
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Both buffers are cleared at the start of each run so bytes left from the previous
            // run are not taken as part of this run's frames.
            Array.Clear(Globals.WriteBuffer, 0, Globals.WriteBuffer.Length);
            Array.Clear(Globals.ReadBuffer, 0, Globals.ReadBuffer.Length);

            try
            {
                // The port is opened only when closed, from the saved port name and baud text. A
                // non-numeric baud text makes Int32.Parse throw, and that, like a failed Open,
                // lands in the outer catch. The 800 ms timeouts make a stalled Read or Write throw
                // instead of blocking the worker.
                if (SerialPort.IsOpen == false)
                {
                    SerialPort.PortName = Globals.SavedComport; //Comport name
                    SerialPort.BaudRate = Int32.Parse(Globals.SavedBaurate); //Serial speed
                    SerialPort.ReadTimeout = 800;
                    SerialPort.WriteTimeout = 800;
                    SerialPort.Open();
                }
                // Drops any bytes still queued in either direction so the first request starts on
                // an empty line.
                SerialPort.DiscardInBuffer();
                SerialPort.DiscardOutBuffer();

                //******************READ FROM DEVICE**********
                if (Globals.Need2Read == true)
                {
                    // Only one job runs per call, checked in this order: Need2Read, Need2Write,
                    // NeedReadPointList, NeedWritePointList, then time setting or polling. Here 10
                    // phases of 100 registers cover registers 0 to 999.
                    for (int phase = 0; phase < 10; phase++)
                    {
                        // Request layout: slave address, function 03, start address high and low,
                        // register count high and low, then two CRC bytes. For phase 3, add is
                        // 300, so bytes 2 and 3 are 0x01 and 0x2C.
                        Globals.WriteBuffer[0] = (Globals.SavedAddress);
                        Globals.WriteBuffer[1] = 03;
                        int add = phase * 100;
                        Globals.WriteBuffer[2] = (Byte)(add / 256);
                        Globals.WriteBuffer[3] = (Byte)(add % 256);
                        Globals.WriteBuffer[4] = 0x00;
                        Globals.WriteBuffer[5] = 100;
                        // The CRC covers bytes 0 to 5 and is stored low byte first at index 6,
                        // high byte at index 7, the Modbus RTU order. Both calls give the same
                        // value because bytes 0 to 5 do not change between them.
                        Globals.WriteBuffer[6] = Convert.ToByte(ModRTU_CRC(Globals.WriteBuffer, 6) & 0x00FF);
                        Globals.WriteBuffer[7] = Convert.ToByte((ModRTU_CRC(Globals.WriteBuffer, 6) & 0xFF00) >> 8);
                        if (SerialPort.IsOpen == true)
                        {
                            try
                            {
                                SerialPort.DiscardInBuffer();
                                SerialPort.DiscardOutBuffer();
                                SerialPort.Write(Globals.WriteBuffer, 0, 8);
                            }
                            catch { }
                            // Waits delay_time milliseconds so the reply has time to arrive before
                            // Read is called.
                            System.Threading.Thread.Sleep(Globals.delay_time);


                            try
                            {
                                // A full reply is 205 bytes: address, function, byte count, 200
                                // data bytes and two CRC bytes. Read returns whatever has arrived,
                                // up to 205 bytes; the CRC check below decides whether the frame
                                // is used.
                                SerialPort.Read(Globals.ReadBuffer, 0, 205);
                            }
                            catch
                            {
                                Globals.GlobalStatus = Globals.GlobalStatus + "\r\n Read config Time out phase " + phase.ToString();
                                // Clearing after a timeout keeps the previous phase's frame from
                                // being accepted again under this phase's addresses.
                                Array.Clear(Globals.ReadBuffer, 0, Globals.ReadBuffer.Length);
                            }
                            // The CRC of bytes 0 to 202 must equal byte 203 (low) and byte 204
                            // (high). A phase that fails keeps its 100 entries as they were, and
                            // it is not retried.
                            if (Convert.ToByte(ModRTU_CRC(Globals.ReadBuffer, 203) & 0x00FF) == Globals.ReadBuffer[203] && Convert.ToByte((ModRTU_CRC(Globals.ReadBuffer, 203) & 0xFF00) >> 8) == Globals.ReadBuffer[204])
                            {
                                for (int i = 0; i < 100; i++)
                                {
                                    // Each register is big-endian in the reply: high byte at 3 +
                                    // 2i, low byte at 4 + 2i. Bytes 0x01 0x2C give 300; bytes 0xFF
                                    // 0xFE give 65534, which the short cast turns into -2.
                                    Globals.PointDataWrite[i + add] = (short)(Globals.ReadBuffer[3 + i * 2] * 256 + Globals.ReadBuffer[4 + i * 2]);
                                }

                            }

                        }
                        // Progress goes 0, 10, ..., 90 over the phases and is set to 100 once the
                        // loop ends.
                        Globals.Progress = phase * 100 / 10;
                    }
                    Globals.Progress = 100;

                    // Tells the UI side that PointDataWrite now holds device data to show;
                    // Need2Read is cleared last so the next run moves on.
                    Globals.Need2UpdateConfigDataFormDDC = true;
                    Globals.GlobalStatus = Globals.GlobalStatus + "\r\n Read Data Completed!";
                    Globals.Need2Read = false;
                }
                //******************WRITE CONFIG**********
                else if (Globals.Need2Write == true)
                {
                    Globals.Progress = 0;
                    for (int phase = 0; phase < 10; phase++)
                    {
                        Globals.WriteBuffer[0] = (Globals.SavedAddress);
                        // Function 0x10 writes multiple registers. Byte 6 is the data byte count,
                        // 200 for 100 registers, and data begins at index 7.
                        Globals.WriteBuffer[1] = 0x10;
                        int add = phase * 100;
                        Globals.WriteBuffer[2] = (Byte)(add / 256);
                        Globals.WriteBuffer[3] = (Byte)(add % 256);
                        Globals.WriteBuffer[4] = 0x00;
                        Globals.WriteBuffer[5] = 100;
                        Globals.WriteBuffer[6] = 200;
                        for (int i = 0; i < 100; i++)
                        {
                            // Each short is split high byte first at 7 + 2i, low byte at 8 + 2i. A
                            // negative value works because the short widens to int with its sign
                            // and the masks keep only 8 bits: -2 gives 0xFF then 0xFE.
                            Globals.WriteBuffer[8 + i * 2] = Convert.ToByte(Globals.PointDataWrite[i + add] & 0x00FF);
                            Globals.WriteBuffer[7 + i * 2] = Convert.ToByte((Globals.PointDataWrite[i + add] & 0xFF00) >> 8);
                        }
                        // The CRC covers bytes 0 to 206, so the full frame is 209 bytes with the
                        // CRC at 207 and 208.
                        Globals.WriteBuffer[207] = Convert.ToByte(ModRTU_CRC(Globals.WriteBuffer, 207) & 0x00FF);
                        Globals.WriteBuffer[208] = Convert.ToByte((ModRTU_CRC(Globals.WriteBuffer, 207) & 0xFF00) >> 8);
                        if (SerialPort.IsOpen == true)
                        {
                            try
                            {
                                SerialPort.DiscardInBuffer();
                                SerialPort.DiscardOutBuffer();
                                SerialPort.Write(Globals.WriteBuffer, 0, 209);
                                // Test1 holds the hex text of the whole WriteBuffer, not only the
                                // 209 bytes sent.
                                Globals.Test1 = ByteArrayToString(Globals.WriteBuffer);
                            }
                            catch { }
                            System.Threading.Thread.Sleep(Globals.delay_time);

                            try
                            {

                                // The reply is read into ReadBuffer and kept as hex in Test2; its
                                // content is not checked here, and only a timeout leaves a status
                                // line.
                                SerialPort.Read(Globals.ReadBuffer, 0, 209);
                                Globals.Test2 = ByteArrayToString(Globals.ReadBuffer);
                            }
                            catch
                            {
                                Globals.GlobalStatus = Globals.GlobalStatus + "\r\n Write Config Time out phase" + phase.ToString();

                            }

                            // Drops reply bytes that arrived after the Read so they do not mix
                            // into the next phase.
                            SerialPort.DiscardInBuffer();
                            SerialPort.DiscardOutBuffer();
                        }
                        Globals.Progress = phase * 100 / 10;
                    }
                    Globals.Progress = 100;
                    Globals.GlobalStatus = Globals.GlobalStatus + "\r\n Write Data Completed!";
                    Globals.Need2Write = false;
                }
                //******************READ POINT LIST**********
                else if (Globals.NeedReadPointList == true)
                {
                    // DisplayStatusPoint is reset so it holds only this job's messages.
                    Globals.DisplayStatusPoint = "";
                    Globals.Progress = 0;
                    // The block count comes from the point count held in PointListConfig[1], and
                    // again from the count that the first block brings. It is 7 registers per
                    // point plus 2, divided into blocks of 100, plus one more block. For example,
                    // 30 points gives 212 / 100 + 1 = 3 blocks (registers 0 to 299), and 14 points
                    // gives 100 / 100 + 1 = 2 blocks.
                    int Num = (Globals.PointListConfig[Globals.Write_POINT_Count] * Globals.Write_POINT_NO_PARA + 2) / 100 + 1;
                    for (int phase = 0; phase < Num; phase++)
                    {
                        Globals.WriteBuffer[0] = (Globals.SavedAddress);
                        // Point list blocks are requested with function code 25, in the same
                        // 8-byte layout as the register read, and replies go into PointListConfig.
                        Globals.WriteBuffer[1] = 25;
                        int add = phase * 100;
                        Globals.WriteBuffer[2] = (Byte)(add / 256);
                        Globals.WriteBuffer[3] = (Byte)(add % 256);
                        Globals.WriteBuffer[4] = 0x00;
                        Globals.WriteBuffer[5] = 100;
                        Globals.WriteBuffer[6] = Convert.ToByte(ModRTU_CRC(Globals.WriteBuffer, 6) & 0x00FF);
                        Globals.WriteBuffer[7] = Convert.ToByte((ModRTU_CRC(Globals.WriteBuffer, 6) & 0xFF00) >> 8);
                        if (SerialPort.IsOpen == true)
                        {
                            try
                            {
                                SerialPort.DiscardInBuffer();
                                SerialPort.DiscardOutBuffer();
                                SerialPort.Write(Globals.WriteBuffer, 0, 8);
                            }
                            catch
                            {
                                Globals.DisplayStatusPoint = Globals.DisplayStatusPoint + " Send Time out phase " + phase.ToString();
                            }

                            System.Threading.Thread.Sleep(Globals.delay_time);
                            try
                            {

                                SerialPort.Read(Globals.ReadBuffer, 0, 205);
                            }

                            catch
                            {
                                Globals.DisplayStatusPoint = Globals.DisplayStatusPoint + " Receive Time out phase " + phase.ToString();
                                Globals.GlobalStatus = Globals.GlobalStatus + "\r\n Fail to update point phase " + phase.ToString();
                                // Clearing keeps the previous block's frame from being stored
                                // again under this block's addresses.
                                Array.Clear(Globals.ReadBuffer, 0, Globals.ReadBuffer.Length);
                            }
                            if (Convert.ToByte(ModRTU_CRC(Globals.ReadBuffer, 203) & 0x00FF) == Globals.ReadBuffer[203] && Convert.ToByte((ModRTU_CRC(Globals.ReadBuffer, 203) & 0xFF00) >> 8) == Globals.ReadBuffer[204])
                            {
                                for (int i = 0; i < 100; i++)
                                {
                                    Globals.PointListConfig[i + add] = (short)(Globals.ReadBuffer[3 + i * 2] * 256 + Globals.ReadBuffer[4 + i * 2]);
                                }
                                // The block count is recomputed after every block that passes the
                                // CRC check, so the loop bound follows the count in the newest
                                // data.
                                Num = (Globals.PointListConfig[Globals.Write_POINT_Count] * Globals.Write_POINT_NO_PARA + 2) / 100 + 1;
                            }
                        }
                        // If Num shrinks during the loop, the ratio can reach 100 before the job
                        // ends: at phase 2 with Num recomputed to 2 it is 100, reduced to 95, and
                        // the loop then stops. Progress 100 is reserved for the end of the job.
                        Globals.Progress = phase * 100 / Num;
                        if (Globals.Progress >= 100)
                        {
                            Globals.Progress -= 5;
                        }
                    }

                    // The second stage reads 3 registers per point plus 2, in blocks of 100. For
                    // 30 points that is 92 / 100 + 1 = 1 block; for 40 points, 122 / 100 + 1 = 2
                    // blocks.
                    Num = (Globals.PointListConfig[Globals.Write_POINT_Count] * 3 + 2) / 100 + 1;
                    for (int phase = 0; phase < Num; phase++)
                    {
                        Globals.WriteBuffer[0] = (Globals.SavedAddress);
                        Globals.WriteBuffer[1] = 03;
                        // The start address is offset by Write_Point_ValueA, and the same offset
                        // indexes PointDataWrite, so each value lands at the entry matching its
                        // device register.
                        int add = phase * 100 + Globals.Write_Point_ValueA;
                        Globals.WriteBuffer[2] = (Byte)(add / 256);
                        Globals.WriteBuffer[3] = (Byte)(add % 256);
                        Globals.WriteBuffer[4] = 0x00;
                        Globals.WriteBuffer[5] = 100;
                        Globals.WriteBuffer[6] = Convert.ToByte(ModRTU_CRC(Globals.WriteBuffer, 6) & 0x00FF);
                        Globals.WriteBuffer[7] = Convert.ToByte((ModRTU_CRC(Globals.WriteBuffer, 6) & 0xFF00) >> 8);
                        if (SerialPort.IsOpen == true)
                        {
                            try
                            {
                                SerialPort.DiscardInBuffer();
                                SerialPort.DiscardOutBuffer();
                                SerialPort.Write(Globals.WriteBuffer, 0, 8);
                            }
                            catch { }
                            System.Threading.Thread.Sleep(Globals.delay_time);

                            try
                            {

                                SerialPort.Read(Globals.ReadBuffer, 0, 205);
                            }
                            catch
                            {
                                Globals.GlobalStatus = Globals.GlobalStatus + "\r\n Read config Time out phase " + phase.ToString();
                                Array.Clear(Globals.ReadBuffer, 0, Globals.ReadBuffer.Length);
                            }
                            if (Convert.ToByte(ModRTU_CRC(Globals.ReadBuffer, 203) & 0x00FF) == Globals.ReadBuffer[203] && Convert.ToByte((ModRTU_CRC(Globals.ReadBuffer, 203) & 0xFF00) >> 8) == Globals.ReadBuffer[204])
                            {
                                for (int i = 0; i < 100; i++)
                                {
                                    Globals.PointDataWrite[i + add] = (short)(Globals.ReadBuffer[3 + i * 2] * 256 + Globals.ReadBuffer[4 + i * 2]);
                                }

                            }

                        }
                        // Unlike the first stage, this progress divides by 10 whatever Num is, and
                        // it is set to 100 after the loop.
                        Globals.Progress = phase * 100 / 10;
                    }
                    Globals.Progress = 100;
                    Globals.DisplayStatusPoint = Globals.DisplayStatusPoint + "Read Data Completed!";
                    Globals.GlobalStatus = Globals.GlobalStatus + "\r\n Point list updated";
                    // Tells the UI side to refresh the point table from PointListConfig before the
                    // job's flag is cleared.
                    Globals.Need2UpdateConfigTablePointlist = true;
                    Globals.NeedReadPointList = false;
                }
                //******************WRITE POINT LIST**********
                else if (Globals.NeedWritePointList == true)
                {
                    Globals.DisplayStatusPoint = "";
                    Globals.Progress = 0;
                    // Same block count as the point list read, taken from the count currently held
                    // in PointListConfig.
                    int Num = (Globals.PointListConfig[Globals.Write_POINT_Count] * Globals.Write_POINT_NO_PARA + 2) / 100 + 1;
                    for (int phase = 0; phase < Num; phase++)
                    {
                        Globals.WriteBuffer[0] = (Globals.SavedAddress);
                        // Point list blocks are sent with function code 26, laid out like a 0x10
                        // write: count 100, byte count 200, then 100 registers from
                        // PointListConfig, high byte first.
                        Globals.WriteBuffer[1] = 26;
                        int add = phase * 100;
                        Globals.WriteBuffer[2] = (Byte)(add / 256);
                        Globals.WriteBuffer[3] = (Byte)(add % 256);
                        Globals.WriteBuffer[4] = 0x00;
                        Globals.WriteBuffer[5] = 100;
                        Globals.WriteBuffer[6] = 200;
                        for (int i = 0; i < 100; i++)
                        {
                            Globals.WriteBuffer[8 + i * 2] = Convert.ToByte(Globals.PointListConfig[i + add] & 0x00FF);
                            Globals.WriteBuffer[7 + i * 2] = Convert.ToByte((Globals.PointListConfig[i + add] & 0xFF00) >> 8);
                        }
                        Globals.WriteBuffer[207] = Convert.ToByte(ModRTU_CRC(Globals.WriteBuffer, 207) & 0x00FF);
                        Globals.WriteBuffer[208] = Convert.ToByte((ModRTU_CRC(Globals.WriteBuffer, 207) & 0xFF00) >> 8);
                        if (SerialPort.IsOpen == true)
                        {
                            try
                            {
                                SerialPort.DiscardInBuffer();
                                SerialPort.DiscardOutBuffer();
                                SerialPort.Write(Globals.WriteBuffer, 0, 209);
                                Globals.Test1 = ByteArrayToString(Globals.WriteBuffer);
                            }
                            catch
                            {
                                Globals.DisplayStatusPoint = Globals.DisplayStatusPoint + " Send Time out phase " + phase.ToString();
                            }
                            // This wait is twice delay_time, longer than for the other requests.
                            System.Threading.Thread.Sleep(Globals.delay_time * 2);
                            try
                            {

                                SerialPort.Read(Globals.ReadBuffer, 0, 209);
                                Globals.Test2 = ByteArrayToString(Globals.ReadBuffer);
                            }
                            catch
                            {
                                Globals.DisplayStatusPoint = Globals.DisplayStatusPoint + " Receive Time out phase" + phase.ToString();
                                Globals.GlobalStatus = Globals.GlobalStatus + "\r\n Fail to read point phase " + phase.ToString();

                            }

                            // Drops late reply bytes so they do not mix into the next block.
                            SerialPort.DiscardInBuffer();
                            SerialPort.DiscardOutBuffer();
                        }
                        // Same capping as in the point list read: a ratio of 100 or more is
                        // reduced by 5.
                        Globals.Progress = phase * 100 / Num;
                        if (Globals.Progress >= 100)
                        {
                            Globals.Progress -= 5;
                        }
                    }
                    // Here the count is 3 registers per point, without the extra 2: 30 points
                    // gives 90 / 100 + 1 = 1 block, 34 points gives 102 / 100 + 1 = 2 blocks.
                    Num = Globals.PointListConfig[Globals.Write_POINT_Count] * 3 / 100 + 1;
                    for (int phase = 0; phase < Num; phase++)
                    {
                        Globals.WriteBuffer[0] = (Globals.SavedAddress);
                        Globals.WriteBuffer[1] = 0x10;
                        // Blocks are written from PointDataWrite at the same offset indexes the
                        // read uses, so the values go back to the registers they came from.
                        int add = phase * 100 + Globals.Write_Point_ValueA;
                        Globals.WriteBuffer[2] = (Byte)(add / 256);
                        Globals.WriteBuffer[3] = (Byte)(add % 256);
                        Globals.WriteBuffer[4] = 0x00;
                        Globals.WriteBuffer[5] = 100;
                        Globals.WriteBuffer[6] = 200;
                        for (int i = 0; i < 100; i++)
                        {
                            Globals.WriteBuffer[8 + i * 2] = Convert.ToByte(Globals.PointDataWrite[i + add] & 0x00FF);
                            Globals.WriteBuffer[7 + i * 2] = Convert.ToByte((Globals.PointDataWrite[i + add] & 0xFF00) >> 8);
                        }
                        Globals.WriteBuffer[207] = Convert.ToByte(ModRTU_CRC(Globals.WriteBuffer, 207) & 0x00FF);
                        Globals.WriteBuffer[208] = Convert.ToByte((ModRTU_CRC(Globals.WriteBuffer, 207) & 0xFF00) >> 8);
                        if (SerialPort.IsOpen == true)
                        {
                            try
                            {
                                SerialPort.DiscardInBuffer();
                                SerialPort.DiscardOutBuffer();
                                SerialPort.Write(Globals.WriteBuffer, 0, 209);
                                Globals.Test1 = ByteArrayToString(Globals.WriteBuffer);
                            }
                            catch { }
                            System.Threading.Thread.Sleep(Globals.delay_time);

                            try
                            {

                                SerialPort.Read(Globals.ReadBuffer, 0, 209);
                                Globals.Test2 = ByteArrayToString(Globals.ReadBuffer);
                            }
                            catch
                            {
                                Globals.GlobalStatus = Globals.GlobalStatus + "\r\n Write Config Time out phase" + phase.ToString();

                            }

                            SerialPort.DiscardInBuffer();
                            SerialPort.DiscardOutBuffer();
                        }
                        Globals.Progress = phase * 100 / 10;
                    }
                    Globals.Progress = 100;
                    Globals.DisplayStatusPoint = Globals.DisplayStatusPoint + "Write Data Completed!";
                    Globals.NeedWritePointList = false;
                }
                else if (Globals.NeedToUpdateBMS == false)
                {
                    //update time
                    if (Globals.Need2SetTime == true)
                    {
                        // Runs only when no other job flag is set and NeedToUpdateBMS is false;
                        // when NeedToUpdateBMS is true, nothing is sent in this run. WriteValue is
                        // given the Write_Set_Time index and the value stored there.
                        WriteValue(Globals.Write_Set_Time, Globals.PointDataWrite[Globals.Write_Set_Time]);
                        try
                        {
                            SerialPort.DiscardInBuffer();
                            SerialPort.DiscardOutBuffer();
                            // Sends the first 11 bytes of WriteBuffer as WriteValue left them.
                            // Send errors are swallowed, and after the wait ReadExisting drains
                            // the reply unchecked.
                            SerialPort.Write(Globals.WriteBuffer, 0, 11);
                        }
                        catch { }

                        System.Threading.Thread.Sleep(Globals.delay_time);
                        SerialPort.ReadExisting();
                        Globals.Need2SetTime = false;
                    }
                    else
                    {

                        //Read 100 register start from 00000 
                        SerialPort.DiscardInBuffer();
                        // Polling uses function 04, read input registers: 100 registers from
                        // address 0, then 60 from address 100.
                        SerialPort.DiscardOutBuffer();
                        Globals.WriteBuffer[0] = (Globals.SavedAddress);
                        Globals.WriteBuffer[1] = 04;
                        Globals.WriteBuffer[2] = 0x00;
                        Globals.WriteBuffer[3] = 0x00;
                        Globals.WriteBuffer[4] = 0x00;
                        Globals.WriteBuffer[5] = 100;
                        Globals.WriteBuffer[6] = Convert.ToByte(ModRTU_CRC(Globals.WriteBuffer, 6) & 0x00FF);
                        Globals.WriteBuffer[7] = Convert.ToByte((ModRTU_CRC(Globals.WriteBuffer, 6) & 0xFF00) >> 8);
                        if (SerialPort.IsOpen == true)
                        {
                            try
                            {
                                SerialPort.DiscardInBuffer();
                                SerialPort.DiscardOutBuffer();
                                SerialPort.Write(Globals.WriteBuffer, 0, 8);
                            }
                            catch
                            {
                                // A send failure only sets the overview text; the wait and read
                                // below still run.
                                Globals.DisplayStatusOverview = " Send Time out";
                            }


                            System.Threading.Thread.Sleep(Globals.delay_time);


                            try
                            {

                                // Read and CRC check share one try, so on a timeout the check is
                                // skipped and the overview shows the timeout text instead.
                                SerialPort.Read(Globals.ReadBuffer, 0, 205);
                                if (Convert.ToByte(ModRTU_CRC(Globals.ReadBuffer, 203) & 0x00FF) == Globals.ReadBuffer[203] && Convert.ToByte((ModRTU_CRC(Globals.ReadBuffer, 203) & 0xFF00) >> 8) == Globals.ReadBuffer[204])
                                {
                                    for (int i = 0; i < 100; i++)
                                    {
                                        // Registers 0 to 99 go to PointDataRead[0..99], big-endian
                                        // as in the other reads.
                                        Globals.PointDataRead[i] = (short)(Globals.ReadBuffer[3 + i * 2] * 256 + Globals.ReadBuffer[4 + i * 2]);
                                    }
                                    Globals.DisplayStatusOverview = "Updating Data ....";
                                }
                                else
                                {
                                    // A CRC mismatch from the first poll is also appended to
                                    // GlobalStatus; one from the second poll below is not.
                                    Globals.DisplayStatusOverview = "Wrong data - Please check your connection";
                                    Globals.GlobalStatus = Globals.GlobalStatus + "\r\n Wrong data - Please check your connection";
                                }

                            }
                            catch
                            {
                                Globals.DisplayStatusOverview = " Receive Time out";
                            }



                            SerialPort.DiscardInBuffer();
                            SerialPort.DiscardOutBuffer();
                            Globals.WriteBuffer[0] = (Globals.SavedAddress);
                            Globals.WriteBuffer[1] = 04;
                            Globals.WriteBuffer[2] = 0x00;
                            // Start address 100 is bytes 0x00 and 0x64, and the count is 60.
                            Globals.WriteBuffer[3] = 100;
                            Globals.WriteBuffer[4] = 0x00;
                            Globals.WriteBuffer[5] = 60;
                            Globals.WriteBuffer[6] = Convert.ToByte(ModRTU_CRC(Globals.WriteBuffer, 6) & 0x00FF);
                            Globals.WriteBuffer[7] = Convert.ToByte((ModRTU_CRC(Globals.WriteBuffer, 6) & 0xFF00) >> 8);
                            try
                            {
                                SerialPort.DiscardInBuffer();
                                SerialPort.DiscardOutBuffer();
                                SerialPort.Write(Globals.WriteBuffer, 0, 8);
                            }
                            catch
                            {
                                Globals.DisplayStatusOverview = " Send Time out";
                            }

                            System.Threading.Thread.Sleep(Globals.delay_time);
                            try
                            {
                                // A 60-register reply is 3 + 120 + 2 = 125 bytes, with the CRC
                                // over bytes 0 to 122 at 123 and 124.
                                SerialPort.Read(Globals.ReadBuffer, 0, 125);
                                if (Convert.ToByte(ModRTU_CRC(Globals.ReadBuffer, 123) & 0x00FF) == Globals.ReadBuffer[123] && Convert.ToByte((ModRTU_CRC(Globals.ReadBuffer, 123) & 0xFF00) >> 8) == Globals.ReadBuffer[124])
                                {
                                    for (int i = 0; i < 60; i++)
                                    {
                                        // Registers 100 to 159 fill PointDataRead[100..159], right
                                        // after the first poll's entries.
                                        Globals.PointDataRead[100 + i] = (short)(Globals.ReadBuffer[3 + i * 2] * 256 + Globals.ReadBuffer[4 + i * 2]);
                                    }
                                    Globals.DisplayStatusOverview = "Updating Data ....";
                                }
                                else
                                {
                                    Globals.DisplayStatusOverview = "Wrong data - Please check your connection";
                                }
                            }
                            catch
                            {
                                Globals.DisplayStatusOverview = " Receive Time out";
                            }
                        }
                    }
                }
            }
            catch
            {
                // Reached by any exception not caught inside, such as a failed Open or baud parse.
                // GlobalStatus is replaced, not appended, so earlier lines are dropped. A job flag
                // that was set stays set, so the same job starts over on the next run.
                Globals.ConnectedStatus = false;
                Globals.GlobalStatus = "\r\n Connection Fail. - Please Retry.....";
                Globals.DisplayStatusOverview = "Connection Fail. - Connecting.....";
            }
        }
        //***********************************************************
        //**********CRC ***********************
        //***********************************************************
        private ushort ModRTU_CRC(byte[] buf, int len)
        {

            // CRC-16 as Modbus RTU defines it: start at 0xFFFF, XOR each byte into the low byte,
            // then eight shifts right, XORing 0xA001 when the bit shifted out is 1. Only the first
            // len bytes count; len 0 returns 0xFFFF.
            ushort crc = 0xFFFF;

            for (int pos = 0; pos < len; pos++)
            {

                crc ^= buf[pos];    // XOR byte into least sig. byte of crc

                for (int i = 8; i != 0; i--)
                {    // Loop over each bit
                    if ((crc & 0x0001) != 0)
                    {      // If the LSB is set
                        crc >>= 1;                    // Shift right and XOR 0xA001
                        crc ^= 0xA001;
                    }
                    else                            // Else LSB is not set
                        crc >>= 1;                    // Just shift right
                }

            }
            // Callers store the low byte first and the high byte second, the order the frames
            // above send and check.
            return crc;
        }
        //***********************************************************
        //**********ByteArray to string ***********************
        //***********************************************************  
        public static string ByteArrayToString(byte[] ba)
        {
            // Each byte becomes two lowercase hex digits and a space, so {0x01, 0xAB} gives "01 ab
            // " with a trailing space. The capacity is only a starting size; the builder grows to
            // three characters per byte.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2} ", b);
            return hex.ToString();
        }
        //***********************************************************
        //**********Read configuration inside device ***********************
        //***********************************************************
        private void BtReadDDC_Click(object sender, EventArgs e)
        {
            // Only raises the flag; the next backgroundWorker1_DoWork run does the reading, and
            // Need2Read is checked before every other job.
            Globals.Need2Read = true;
            progressBar1.Value = 0;
        }
        //***********************************************************
        //**********Write configuration inside device ***********************
        //***********************************************************
        private void BtWriteDDC_Click(object sender, EventArgs e)
        {
            // Each universal input has a block of 12 entries from 0: type at offset 0, text values
            // at 1, 3, 5, 7 and 9, channel at 11. Pin index 2 uses 24 to 35. With no selection,
            // SelectedIndex is -1 and the negative index throws.
            Globals.PointDataWrite[(CbUISelectPin.SelectedIndex) * 12] = (short)CbUIType.SelectedIndex;
            // The text values are stored through UpdateData2Buffer at offsets two apart, each
            // called with a final argument of 1.
            UpdateData2Buffer(TbUICalib.Text, 1 + (CbUISelectPin.SelectedIndex) * 12, 1);
            UpdateData2Buffer(TbUIMinInput.Text, 3 + (CbUISelectPin.SelectedIndex) * 12, 1);
            UpdateData2Buffer(TbUIMaxInput.Text, 5 + (CbUISelectPin.SelectedIndex) * 12, 1);
            UpdateData2Buffer(TbUIMinReal.Text, 7 + (CbUISelectPin.SelectedIndex) * 12, 1);
            UpdateData2Buffer(TbUIMaxReal.Text, 9 + (CbUISelectPin.SelectedIndex) * 12, 1);
            Globals.PointDataWrite[11 + (CbUISelectPin.SelectedIndex) * 12] = (short)CbUIConnectChannel.SelectedIndex;

            Globals.PointDataWrite[Globals.Write_Calculate_Mode_Input1 + CbCalculateChannel.SelectedIndex] = (short)CbCalculateFunction.SelectedIndex;

            // Each analog output has a block of 15 entries from 610, so pin index 1 uses 625 to
            // 639.
            Globals.PointDataWrite[(610 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)(CbAOOverrideEnable.SelectedIndex);
            // The (short) cast truncates toward zero: "12.7" stores 12 and "-3.9" stores -3.
            // float.Parse follows the current culture. Nothing here catches a parse failure, so
            // the handler stops partway with earlier entries already changed and Need2Write not
            // raised.
            Globals.PointDataWrite[(611 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)float.Parse(TbAOOverrideValue.Text);
            Globals.PointDataWrite[(615 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)float.Parse(TbAOPValue.Text);
            Globals.PointDataWrite[(616 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)float.Parse(TbAOIValue.Text);
            Globals.PointDataWrite[(617 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)float.Parse(TbAODValue.Text);
            Globals.PointDataWrite[(618 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)float.Parse(TbAOTValue.Text);

            // Minimum output is stored at offset 10 (620) and maximum at offset 9 (619).
            Globals.PointDataWrite[(620 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)float.Parse(TbAOMinOutput.Text);
            Globals.PointDataWrite[(619 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)float.Parse(TbAOMaxOutput.Text);


            Globals.PointDataWrite[(612 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)CbAOConnectChannel.SelectedIndex;
            UpdateData2Buffer(TbAOSetpoint.Text, (613 + (CbAOSelectPin.SelectedIndex) * 15), 1);
            Globals.PointDataWrite[(621 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)CbAOControlMode.SelectedIndex;
            Globals.PointDataWrite[(622 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)float.Parse(TbAODelayON.Text);
            Globals.PointDataWrite[(623 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)float.Parse(TbAODelayOFF.Text);
            Globals.PointDataWrite[(624 + (CbAOSelectPin.SelectedIndex) * 15)] = (short)(CbAOControlEnable.SelectedIndex);

            // Each relay output has a block of 12 entries from 346, so pin index 0 uses 346 to
            // 357.
            Globals.PointDataWrite[(346 + (CbRelaySetDOPin.SelectedIndex) * 12)] = (short)(CbRelayOverrideEnable.SelectedIndex);
            Globals.PointDataWrite[(347 + (CbRelaySetDOPin.SelectedIndex) * 12)] = (short)(CbRelayOverrideValue.SelectedIndex);
            Globals.PointDataWrite[(348 + (CbRelaySetDOPin.SelectedIndex) * 12)] = (short)CbRelayConnectChannel.SelectedIndex;
            UpdateData2Buffer(TbRelayDiffValue.Text, (351 + (CbRelaySetDOPin.SelectedIndex) * 12), 1);
            UpdateData2Buffer(TbRelaySetpoint.Text, (349 + (CbRelaySetDOPin.SelectedIndex) * 12), 1);
            Globals.PointDataWrite[(353 + (CbRelaySetDOPin.SelectedIndex) * 12)] = (short)(CbRelayControlMode.SelectedIndex);
            Globals.PointDataWrite[(354 + (CbRelaySetDOPin.SelectedIndex) * 12)] = (short)float.Parse(TbRelayDelayON.Text);
            Globals.PointDataWrite[(355 + (CbRelaySetDOPin.SelectedIndex) * 12)] = (short)float.Parse(TbRelayDelayOFF.Text);
            Globals.PointDataWrite[(356 + (CbRelaySetDOPin.SelectedIndex) * 12)] = (short)(CbRelayControlEnable.SelectedIndex);
            Globals.PointDataWrite[(357 + (CbRelaySetDOPin.SelectedIndex) * 12)] = (short)float.Parse(TbRelayDelayTurn.Text);

            //Update variable to check if we need rebooting
            Globals.PointDataWrite[Globals.Write_DDC_Config_Global_Save] = 1;

            //Update System configuration
            Globals.PointDataWrite[Globals.Write_Remote_Set] = (short)CbControlFrom.SelectedIndex;
            Globals.PointDataWrite[Globals.Write_Power_ON] = (short)CbPowerON.SelectedIndex;
            Globals.PointDataWrite[Globals.Write_Control_ON] = (short)CbRemoteCommand.SelectedIndex;
            progressBar1.Value = 0;
            // Raising the flag hands the write to the worker, which sends PointDataWrite in 10
            // blocks; the schedule entries below are stored after this point.
            Globals.Need2Write = true;

            //Update schedule
            Globals.PointDataWrite[Globals.Write_ScheduleStart1 + CbScheduleHour.SelectedIndex * 2] = GetTimeValue(TbScheduleStartTime.Text);
            Globals.PointDataWrite[Globals.Write_ScheduleLength1 + CbScheduleHour.SelectedIndex * 2] = GetTimeValue(TbScheduleActiveTime.Text);
            Globals.PointDataWrite[Globals.Write_ScheduleDelay1 + CbScheduleDelay.SelectedIndex] = GetTimeValue(TbScheduleDelayTime.Text);
        }
        //***********************************************************
        //**********Update variable for Universal Input when combo box changes***********************
        //***********************************************************
        private void CbUISelectPin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards the newly selected pin index so the input fields show that pin's entries.
            UpdateUniversalInput(CbUISelectPin.SelectedIndex);
        }
        //***********************************************************
        //**********Update variable for Analog Output when combo box changes***********************
        //***********************************************************
        private void CbAOSelectPin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards the newly selected output index to UpdateAnalogOutput.
            UpdateAnalogOutput(CbAOSelectPin.SelectedIndex);
        }
        //***********************************************************
        //**********Update variable for Relay Output when combo box changes***********************
        //***********************************************************
        private void CbRelaySetDOPin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards the newly selected relay index to UpdateRelayOutput.
            UpdateRelayOutput(CbRelaySetDOPin.SelectedIndex);
        }
        //***********************************************************
        //**********Load configuration from XML file on PC ***********************
        //***********************************************************
        private void BtLoadPC_Click(object sender, EventArgs e)
        {
            // Suggests the same default name the save uses.
            openFileDialog1.FileName = "Config.xml";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;
                try
                {
                    XDocument loaded = LoadXmlFile(filename);
                    XElement node;
                    // Entries 0 to 932 are read back, as the save writes them. Entries are matched
                    // by their No element, so their order in the file does not matter.
                    for (int pointCount = 0; pointCount < 933; pointCount++)
                    {
                        // The (int) cast parses the No text and throws if it is not an integer.
                        // When no entry has this number, FirstOrDefault gives null and the next
                        // line throws. Each lookup scans every CONFIG element in the file.
                        node = loaded.Descendants("CONFIG").Where(arg => (int)(arg.Element("No")) == pointCount).FirstOrDefault();

                        // The text is parsed as float and cast to short, truncating toward zero.
                        // Entries stored before a failure stay changed.
                        Globals.PointDataWrite[pointCount] = (short)float.Parse(node.Element("Value").Value);
                    }
                    // Reached only when all 933 entries were read.
                    LoadConfigFromDDCToScreen();
                }
                catch
                {
                    // Shown for any failure: unreadable file, bad XML, a DTD, a missing entry or a
                    // non-numeric value.
                    MessageBox.Show("Wrong config file");
                }
            }

        }
        private XDocument LoadXmlFile(string filename)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // With DTD processing prohibited, a file that contains a DTD makes the reader throw
            // XmlException, which the caller catches. With no resolver, no external resources are
            // fetched.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            // The reader is disposed only after XDocument.Load has read the whole document into
            // memory.
            using (XmlReader reader = XmlReader.Create(filename, settings))
            {
                return XDocument.Load(reader);
            }
        }
        //***********************************************************
        //**********Convert from string to BacnetID***********************
        //***********************************************************
        private short GetBACnetType(string index)
        {
            // Matching is exact and case-sensitive, so "ai" returns 0; any other text, null
            // included, also returns 0.
            switch (index)
            {
                case "BO":
                    return 1;
                case "BV":
                    return 2;
                case "AI":
                    return 3;
                case "AO":
                    return 4;
                case "AV":
                    return 5;
            }
            return 0;
        }
        //***********************************************************
        //**********Convert from string to Modbus Register***********************
        //***********************************************************
        private short GetModbusRegType(string index)
        {
            // Same pattern: three exact strings map to 1 to 3, anything else to 0.
            switch (index)
            {
                case "Input Status":
                    return 1;
                case "Input Register":
                    return 2;
                case "Holding Register":
                    return 3;
            }
            return 0;
        }
        //***********************************************************
        //**********Convert from string to Modbus Data type***********************
        //***********************************************************
        private short GetModbusDataType(string index)
        {
            // Four exact data type strings map to 1 to 4; anything else gives 0.
            switch (index)
            {
                case "Unsigned Int 16":
                    return 1;
                case "Signed Int 16":
                    return 2;
                case "Float 32":
                    return 3;
                case "Float 32_Swap":
                    return 4;
            }
            return 0;
        }
        //***********************************************************
        //**********Convert from string to read/write type mode***********************
        //***********************************************************
        private short GetModbusReadWrite(string index)
        {
            // Only "WRITE" gives 1; "READ", "write" or any other text gives 0.
            switch (index)
            {
                case "WRITE":
                    return 1;
            }
            return 0;
        }
        //***********************************************************
        //**********Save XML file to local PC ***********************
        //***********************************************************
        private void BtSavePC_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "Config.xml";
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                string filename = saveFileDialog1.FileName;
                // Writes entries 0 to 932, the same range the load reads back, with No and REG
                // both set to the index; the load uses only No and Value.
                WriteXmlTable(filename, xmlWriter =>
                {
                    for (int i = 0; i < 933; i++)
                    {
                        // The value is the decimal text of the short, such as "-2", which
                        // float.Parse reads back to the same number.
                        createNode(Convert.ToString(i), Convert.ToString(i),Globals.PointDataWrite[i].ToString(), xmlWriter);
                    }
                });
            }
        }
        /// <summary>
        /// Writes one Table element, with the nodes that writeNodes writes, as an indented XML file.
        /// </summary>
        private void WriteXmlTable(string filename, Action<XmlTextWriter> writeNodes)
        {
            using (XmlTextWriter xmlWriter = new XmlTextWriter(filename,
                                                   Encoding.UTF8))
            {
                // Passing true writes standalone="yes" in the XML declaration.
                xmlWriter.WriteStartDocument(true);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.Indentation = 2;
                // Table is the single root element; every node that writeNodes writes sits inside
                // it.
                xmlWriter.WriteStartElement("Table");
                writeNodes(xmlWriter);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
                xmlWriter.Close();
            }
        }
        private void createNode(string NoText, string NameText, string ValueText, XmlTextWriter writer)
        {
            // Writes one CONFIG element with No, REG and Value children in that order, the names
            // the load searches for.
            writer.WriteStartElement("CONFIG");
            writer.WriteStartElement("No");
            writer.WriteString(NoText);
            writer.WriteEndElement();
            writer.WriteStartElement("REG");
            writer.WriteString(NameText);
            writer.WriteEndElement();
            writer.WriteStartElement("Value");
            writer.WriteString(ValueText);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        
        private void createModbusPointNode(string NoText, string ModbusAddress, string ModbusRegType, string ModbusRegID,
            string ModbusDataType, string ModbusInternalID, string ModbusReadWrite, string ModbusScale10x, string ModbusValue, string ModbusStatus, XmlTextWriter writer)
        {
            // Writes one POINTLIST element with ten children in a fixed order; the writer escapes
            // markup characters in each string.
            writer.WriteStartElement("POINTLIST");
            writer.WriteStartElement("No");
            writer.WriteString(NoText);
            writer.WriteEndElement();
            writer.WriteStartElement("ModbusAddress");
            writer.WriteString(ModbusAddress);
            writer.WriteEndElement();
            writer.WriteStartElement("ModbusRegType");
            writer.WriteString(ModbusRegType);
            writer.WriteEndElement();
            writer.WriteStartElement("ModbusRegID");
            writer.WriteString(ModbusRegID);
            writer.WriteEndElement();
            writer.WriteStartElement("ModbusDataType");
            writer.WriteString(ModbusDataType);
            writer.WriteEndElement();
            writer.WriteStartElement("ModbusInternalID");
            writer.WriteString(ModbusInternalID);
            writer.WriteEndElement();
            writer.WriteStartElement("ModbusReadWrite");
            writer.WriteString(ModbusReadWrite);
            writer.WriteEndElement();
            writer.WriteStartElement("ModbusScale10x");
            writer.WriteString(ModbusScale10x);
            writer.WriteEndElement();
            writer.WriteStartElement("ModbusValue");
            writer.WriteString(ModbusValue);
            writer.WriteEndElement();
            writer.WriteStartElement("ModbusStatus");
            writer.WriteString(ModbusStatus);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

    }

}
