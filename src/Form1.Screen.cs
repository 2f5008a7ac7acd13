/*
 * Moves data between the controller's word arrays and the form's controls, and drives the polling
 * cycle. update_overview_screen repaints live readings from Globals.PointDataRead on its own
 * timer. The Update* selection methods act as save-then-load editors over Globals.PointDataWrite:
 * one set of widgets shows one channel at a time, and each Pre* marker in Globals records which
 * channel that is, so edits can be written back before another channel is shown. timer1_Tick,
 * enabled by BtConnect_Click, refreshes the editors and the point-list grid when the Need2Update
 * flags are set, starts backgroundWorker1 while connected, and picks a delay from the saved baud
 * rate. WriteValue assembles a one-register Modbus RTU write frame in Globals.WriteBuffer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DDC_cofigurator_control_software
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills the overview controls from Globals.PointDataRead, which it only reads. Floats come
        /// through GetFloatValue with indexes that step by two, so each raw, actual and calculated
        /// value uses two words. Flags, relay states, analog outputs and clock fields use one word
        /// each. The indexes fix the read layout: raw 0–23, actual 24–47, input status 48–59,
        /// calculated 60–79, relays 80–85, analog outputs 86–89, clock 138–140, schedules 141–152.
        /// </summary>
        private void update_overview_screen()
        {
            LbRawUI1.Text = "Raw UI01= " + GetFloatValue(0, Globals.PointDataRead);
            LbRawUI2.Text = "Raw UI02= " + GetFloatValue(2, Globals.PointDataRead);
            LbRawUI3.Text = "Raw UI03= " + GetFloatValue(4, Globals.PointDataRead);
            LbRawUI4.Text = "Raw UI04= " + GetFloatValue(6, Globals.PointDataRead);
            LbRawUI5.Text = "Raw UI05= " + GetFloatValue(8, Globals.PointDataRead);
            LbRawUI6.Text = "Raw UI06= " + GetFloatValue(10, Globals.PointDataRead);
            LbRawUI7.Text = "Raw UI07= " + GetFloatValue(12, Globals.PointDataRead);
            LbRawUI8.Text = "Raw UI08= " + GetFloatValue(14, Globals.PointDataRead);
            LbRawUI9.Text = "Raw UI09= " + GetFloatValue(16, Globals.PointDataRead);
            LbRawUI10.Text = "Raw UI10= " + GetFloatValue(18, Globals.PointDataRead);
            LbRawUI11.Text = "Raw UI11= " + GetFloatValue(20, Globals.PointDataRead);
            LbRawUI12.Text = "Raw UI12= " + GetFloatValue(22, Globals.PointDataRead);

            LbActualUI1.Text = "Actual UI01= " + GetFloatValue(24, Globals.PointDataRead);
            LbActualUI2.Text = "Actual UI02= " + GetFloatValue(26, Globals.PointDataRead);
            LbActualUI3.Text = "Actual UI03= " + GetFloatValue(28, Globals.PointDataRead);
            LbActualUI4.Text = "Actual UI04= " + GetFloatValue(30, Globals.PointDataRead);
            LbActualUI5.Text = "Actual UI05= " + GetFloatValue(32, Globals.PointDataRead);
            LbActualUI6.Text = "Actual UI06= " + GetFloatValue(34, Globals.PointDataRead);
            LbActualUI7.Text = "Actual UI07= " + GetFloatValue(36, Globals.PointDataRead);
            LbActualUI8.Text = "Actual UI08= " + GetFloatValue(38, Globals.PointDataRead);
            LbActualUI9.Text = "Actual UI09= " + GetFloatValue(40, Globals.PointDataRead);
            LbActualUI10.Text = "Actual UI10= " + GetFloatValue(42, Globals.PointDataRead);
            LbActualUI11.Text = "Actual UI11= " + GetFloatValue(44, Globals.PointDataRead);
            LbActualUI12.Text = "Actual UI12= " + GetFloatValue(46, Globals.PointDataRead);

            // Text and color test the same word differently: the text says normal only for 0,
            // while green appears only for 1. So 0 gives "Data Normal" on light blue, 1 gives
            // "Data Out Of Range" on green, and 2 gives "Data Out Of Range" on light blue.
            GbInput1Status.Text = "Universal input 01 - " + UpdateError(Globals.PointDataRead[48]);
            GbInput1Status.BackColor = UpdateBackGroundColorForError(Globals.PointDataRead[48]);

            GbInput2Status.Text = "Universal input 02 - " + UpdateError(Globals.PointDataRead[49]);
            GbInput2Status.BackColor = UpdateBackGroundColorForError(Globals.PointDataRead[49]);
            GbInput3Status.Text = "Universal input 03 - " + UpdateError(Globals.PointDataRead[50]);
            GbInput3Status.BackColor = UpdateBackGroundColorForError(Globals.PointDataRead[50]);
            GbInput4Status.Text = "Universal input 04 - " + UpdateError(Globals.PointDataRead[51]);
            GbInput4Status.BackColor = UpdateBackGroundColorForError(Globals.PointDataRead[51]);
            GbInput5Status.Text = "Universal input 05 - " + UpdateError(Globals.PointDataRead[52]);
            GbInput5Status.BackColor = UpdateBackGroundColorForError(Globals.PointDataRead[52]);
            GbInput6Status.Text = "Universal input 06 - " + UpdateError(Globals.PointDataRead[53]);
            GbInput6Status.BackColor = UpdateBackGroundColorForError(Globals.PointDataRead[53]);
            GbInput7Status.Text = "Universal input 07 - " + UpdateError(Globals.PointDataRead[54]);
            GbInput7Status.BackColor = UpdateBackGroundColorForError(Globals.PointDataRead[54]);
            GbInput8Status.Text = "Universal input 08 - " + UpdateError(Globals.PointDataRead[55]);
            GbInput8Status.BackColor = UpdateBackGroundColorForError(Globals.PointDataRead[55]);
            GbInput9Status.Text = "Universal input 09 - " + UpdateError(Globals.PointDataRead[56]);
            GbInput9Status.BackColor = UpdateBackGroundColorForError(Globals.PointDataRead[56]);
            GbInput10Status.Text = "Universal input 10 - " + UpdateError(Globals.PointDataRead[57]);
            GbInput10Status.BackColor = UpdateBackGroundColorForError(Globals.PointDataRead[57]);
            GbInput11Status.Text = "Universal input 11 - " + UpdateError(Globals.PointDataRead[58]);
            GbInput11Status.BackColor = UpdateBackGroundColorForError(Globals.PointDataRead[58]);
            GbInput12Status.Text = "Universal input 12 - " + UpdateError(Globals.PointDataRead[59]);
            GbInput12Status.BackColor = UpdateBackGroundColorForError(Globals.PointDataRead[59]);

            LbCalculateInput1.Text = "Calculate Value 01= " + GetFloatValue(60, Globals.PointDataRead);
            LbCalculateInput2.Text = "Calculate Value 02= " + GetFloatValue(62, Globals.PointDataRead);
            LbCalculateInput3.Text = "Calculate Value 03= " + GetFloatValue(64, Globals.PointDataRead);
            LbCalculateInput4.Text = "Calculate Value 04= " + GetFloatValue(66, Globals.PointDataRead);
            LbCalculateInput5.Text = "Calculate Value 05= " + GetFloatValue(68, Globals.PointDataRead);
            LbCalculateInput6.Text = "Calculate Value 06= " + GetFloatValue(70, Globals.PointDataRead);
            LbCalculateInput7.Text = "Calculate Value 07= " + GetFloatValue(72, Globals.PointDataRead);
            LbCalculateInput8.Text = "Calculate Value 08= " + GetFloatValue(74, Globals.PointDataRead);
            LbCalculateInput9.Text = "Calculate Value 09= " + GetFloatValue(76, Globals.PointDataRead);
            LbCalculateInput10.Text = "Calculate Value 10= " + GetFloatValue(78, Globals.PointDataRead);

            // Relay states use one word each, and only a value of exactly 1 shows the ON image.
            PbRelay1.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[80]);
            PbRelay2.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[81]);
            PbRelay3.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[82]);
            PbRelay4.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[83]);
            PbRelay5.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[84]);
            PbRelay6.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[85]);

            // Analog outputs are shown as the raw integer word rather than through GetFloatValue.
            LbAO01.Text = "AO 01= " + Globals.PointDataRead[86].ToString();
            LbAO02.Text = "AO 02= " + Globals.PointDataRead[87].ToString();
            LbAO03.Text = "AO 03= " + Globals.PointDataRead[88].ToString();
            LbAO04.Text = "AO 04= " + Globals.PointDataRead[89].ToString();
            LbStatusOverview.Text = Globals.DisplayStatusOverview;
            LbPointStatus.Text = Globals.DisplayStatusPoint;
            // The label turns yellow whenever its text is anything other than this exact string.
            if (LbStatusOverview.Text == "Updating Data ....")
            {
                LbStatusOverview.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                LbStatusOverview.BackColor = System.Drawing.Color.Yellow;
            }

            //Update RTC time 
            if (Globals.PointDataRead[138] > 24)
            {
                LbTime.Text = "Na : Na : Na";
                LbTime1.Text = "Na : Na";
            }
            else
            {
                // Integer division splits each field into tens and units, so single digits get a
                // leading zero. Hour 9, minute 5 and second 30 give "09 : 05 : 30", and LbTime1
                // shows "09 : 05".
                LbTime.Text = Globals.PointDataRead[138] / 10 + "" + Globals.PointDataRead[138] % 10 + " : " +
                    Globals.PointDataRead[139] / 10 + "" + Globals.PointDataRead[139] % 10 + " : " +
                    Globals.PointDataRead[140] / 10 + "" + Globals.PointDataRead[140] % 10;
                LbTime1.Text = Globals.PointDataRead[138] / 10 + "" + Globals.PointDataRead[138] % 10 + " : " +
                Globals.PointDataRead[139] / 10 + "" + Globals.PointDataRead[139] % 10;

            }

            // Twelve schedule indicators, one word each, reuse the relay ON/OFF images.
            PbSchedule1.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[141]);
            PbSchedule2.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[142]);
            PbSchedule3.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[143]);
            PbSchedule4.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[144]);
            PbSchedule5.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[145]);
            PbSchedule6.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[146]);
            PbSchedule7.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[147]);
            PbSchedule8.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[148]);
            PbSchedule9.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[149]);
            PbSchedule10.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[150]);
            PbSchedule11.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[151]);
            PbSchedule12.BackgroundImage = UpdatePictureBox(Globals.PointDataRead[152]);


        }

        /// <summary>
        /// Maps a state word to a button image: 1 gives ButtonON, and every other value, including
        /// 0 and negatives, gives ButtonOFF.
        /// </summary>
        private Image UpdatePictureBox(Int16 InputValue)
        {

            Image ReturnValue = Properties.Resources.ButtonOFF;
            if (InputValue == 1)
            {
                ReturnValue = Properties.Resources.ButtonON;
            }

            return ReturnValue;
        }

        /// <summary>
        /// Returns LawnGreen only for 1, and LightSkyBlue for any other value.
        /// </summary>
        private Color UpdateBackGroundColorForError(Int16 InputValue)
        {
            if (InputValue == 1)
            {
                return Color.LawnGreen;
            }
            else
            {
                return Color.LightSkyBlue;
            }
        }

        /// <summary>
        /// Returns "Data Normal" only for 0; any nonzero flag, positive or negative, reads as out
        /// of range.
        /// </summary>
        private string UpdateError(Int16 InputValue)
        {
            if (InputValue == 0)
            {
                return ("Data Normal");
            }
            else
            {
                return ("Data Out Of Range");
            }
        }

        /// <summary>
        /// Save-then-load editor for the universal inputs, which share one set of widgets. Each
        /// input owns 12 words in PointDataWrite: type at 0, two-word values for calibration at 1,
        /// min input 3, max input 5, min real 7 and max real 9, and channel at 11. Selecting input
        /// 2 after input 0 writes the widgets into words 0–11, then fills them from words 24–35.
        /// Picking the input already shown does nothing, so unsaved edits stay in the widgets.
        /// </summary>
        private void UpdateUniversalInput(int selecteditem)
        {

            if (selecteditem != Globals.PreSelectedUI)
            {
                // The save must finish before the load below, because the load overwrites the same
                // widgets. Swapping the two halves would copy the new input's values over the old
                // one.
                Globals.PointDataWrite[Globals.PreSelectedUI * 12] = (Int16)CbUIType.SelectedIndex;
                UpdateData2Buffer(TbUICalib.Text, 1 + Globals.PreSelectedUI * 12, 1);
                UpdateData2Buffer(TbUIMinInput.Text, 3 + Globals.PreSelectedUI * 12, 1);
                UpdateData2Buffer(TbUIMaxInput.Text, 5 + Globals.PreSelectedUI * 12, 1);
                UpdateData2Buffer(TbUIMinReal.Text, 7 + Globals.PreSelectedUI * 12, 1);
                UpdateData2Buffer(TbUIMaxReal.Text, 9 + Globals.PreSelectedUI * 12, 1);
                Globals.PointDataWrite[11 + Globals.PreSelectedUI * 12] = (Int16)CbUIConnectChannel.SelectedIndex;

                CbUIType.SelectedIndex = Globals.PointDataWrite[selecteditem * 12];
                TbUICalib.Text = GetFloatValue(1 + selecteditem * 12, Globals.PointDataWrite);
                TbUIMinInput.Text = GetFloatValue(3 + selecteditem * 12, Globals.PointDataWrite);
                TbUIMaxInput.Text = GetFloatValue(5 + selecteditem * 12, Globals.PointDataWrite);
                TbUIMinReal.Text = GetFloatValue(7 + selecteditem * 12, Globals.PointDataWrite);
                TbUIMaxReal.Text = GetFloatValue(9 + selecteditem * 12, Globals.PointDataWrite);
                CbUIConnectChannel.SelectedIndex = Globals.PointDataWrite[11 + selecteditem * 12];
                // The marker moves last, so the next call saves into the input now on screen.
                Globals.PreSelectedUI = selecteditem;
            }

        }

        /// <summary>
        /// Each analog output owns 15 words from 610: override enable 610, override value 611,
        /// channel 612, two-word setpoint 613, P/I/D/T 615–618, max 619, min 620, mode 621, delay
        /// on 622, delay off 623, control enable 624. Output 2 starts at 625.
        /// </summary>
        private void UpdateAnalogOutput(int SelectedItem)
        {
            // Uses the same save-then-load pattern as the universal inputs. Integer fields go
            // through float.Parse and an Int16 cast, which truncates toward zero: text "12.7"
            // stores 12, and "-3.9" stores -3. The setpoint instead goes through UpdateData2Buffer
            // into two words and is read back with GetFloatValue.
            if (SelectedItem != Globals.PreSelectAO)
            {
                Globals.PointDataWrite[610 + Globals.PreSelectAO * 15] = (Int16)CbAOOverrideEnable.SelectedIndex;
                Globals.PointDataWrite[611 + Globals.PreSelectAO * 15] = (Int16)float.Parse(TbAOOverrideValue.Text);
                Globals.PointDataWrite[615 + Globals.PreSelectAO * 15] = (Int16)float.Parse(TbAOPValue.Text);
                Globals.PointDataWrite[616 + Globals.PreSelectAO * 15] = (Int16)float.Parse(TbAOIValue.Text);
                Globals.PointDataWrite[617 + Globals.PreSelectAO * 15] = (Int16)float.Parse(TbAODValue.Text);
                Globals.PointDataWrite[618 + Globals.PreSelectAO * 15] = (Int16)float.Parse(TbAOTValue.Text);
                Globals.PointDataWrite[620 + Globals.PreSelectAO * 15] = (Int16)float.Parse(TbAOMinOutput.Text);
                Globals.PointDataWrite[619 + Globals.PreSelectAO * 15] = (Int16)float.Parse(TbAOMaxOutput.Text);
                Globals.PointDataWrite[612 + Globals.PreSelectAO * 15] = (Int16)CbAOConnectChannel.SelectedIndex;
                Globals.PointDataWrite[622 + Globals.PreSelectAO * 15] = (Int16)float.Parse(TbAODelayON.Text);
                Globals.PointDataWrite[623 + Globals.PreSelectAO * 15] = (Int16)float.Parse(TbAODelayOFF.Text);

                UpdateData2Buffer(TbAOSetpoint.Text, 613 + Globals.PreSelectAO * 15, 1);
                Globals.PointDataWrite[621 + Globals.PreSelectAO * 15] = (Int16)CbAOControlMode.SelectedIndex;
                Globals.PointDataWrite[624 + Globals.PreSelectAO * 15] = (Int16)CbAOControlEnable.SelectedIndex;

                // update parameters to screen

                CbAOOverrideEnable.SelectedIndex = Globals.PointDataWrite[610 + SelectedItem * 15];
                // Integer words are shown with ToString, so a stored 12 comes back as "12" even if
                // "12.7" was typed.
                TbAOOverrideValue.Text = Globals.PointDataWrite[611 + SelectedItem * 15].ToString();

                TbAOPValue.Text = Globals.PointDataWrite[615 + SelectedItem * 15].ToString();
                TbAOIValue.Text = Globals.PointDataWrite[616 + SelectedItem * 15].ToString();
                TbAODValue.Text = Globals.PointDataWrite[617 + SelectedItem * 15].ToString();
                TbAOTValue.Text = Globals.PointDataWrite[618 + SelectedItem * 15].ToString();
                TbAOMinOutput.Text = Globals.PointDataWrite[620 + SelectedItem * 15].ToString();
                TbAOMaxOutput.Text = Globals.PointDataWrite[619 + SelectedItem * 15].ToString();
                CbAOConnectChannel.SelectedIndex = Globals.PointDataWrite[612 + SelectedItem * 15];

                TbAOSetpoint.Text = GetFloatValue(613 + SelectedItem * 15, Globals.PointDataWrite);
                CbAOControlMode.SelectedIndex = Globals.PointDataWrite[621 + SelectedItem * 15];
                TbAODelayON.Text = Globals.PointDataWrite[622 + SelectedItem * 15].ToString();
                TbAODelayOFF.Text = Globals.PointDataWrite[623 + SelectedItem * 15].ToString();
                CbAOControlEnable.SelectedIndex = Globals.PointDataWrite[624 + SelectedItem * 15];

                Globals.PreSelectAO = SelectedItem;
            }

        }

        /// <summary>
        /// Save-then-load editor for the relay outputs. Each relay owns 12 words from 346: override
        /// enable 346, override value 347, channel 348, two-word setpoint 349 and differential 351,
        /// mode 353, delay on 354, delay off 355, control enable 356 and turn delay 357, so relay 2
        /// starts at 358. Delays are parsed as float and truncated into one word.
        /// </summary>
        private void UpdateRelayOutput(int SelectedItem)
        {
            if (SelectedItem != Globals.PreSelectDO)
            {
                //save prepage DO variable
                Globals.PointDataWrite[346 + Globals.PreSelectDO * 12] = (Int16)CbRelayOverrideEnable.SelectedIndex;
                Globals.PointDataWrite[347 + Globals.PreSelectDO * 12] = (Int16)CbRelayOverrideValue.SelectedIndex;

                Globals.PointDataWrite[348 + Globals.PreSelectDO * 12] = (Int16)CbRelayConnectChannel.SelectedIndex;
                UpdateData2Buffer(TbRelaySetpoint.Text, 349 + Globals.PreSelectDO * 12, 1);
                UpdateData2Buffer(TbRelayDiffValue.Text, 351 + Globals.PreSelectDO * 12, 1);

                Globals.PointDataWrite[353 + Globals.PreSelectDO * 12] = (Int16)CbRelayControlMode.SelectedIndex;
                Globals.PointDataWrite[354 + Globals.PreSelectDO * 12] = (Int16)float.Parse(TbRelayDelayON.Text);
                Globals.PointDataWrite[355 + Globals.PreSelectDO * 12] = (Int16)float.Parse(TbRelayDelayOFF.Text);
                Globals.PointDataWrite[356 + Globals.PreSelectDO * 12] = (Int16)CbRelayControlEnable.SelectedIndex;
                Globals.PointDataWrite[357 + Globals.PreSelectDO * 12] = (Int16)float.Parse(TbRelayDelayTurn.Text);

                //Load current DO variable
                CbRelayOverrideEnable.SelectedIndex = Globals.PointDataWrite[346 + SelectedItem * 12];
                CbRelayOverrideValue.SelectedIndex = Globals.PointDataWrite[347 + SelectedItem * 12];
                // A stored channel above 50 is reset to 0 in the buffer itself before it is shown,
                // so the buffer and the combo box agree. For example, 200 becomes 0, while 50 is
                // kept.
                if (Globals.PointDataWrite[348 + SelectedItem * 12] > 50)
                {
                    Globals.PointDataWrite[348 + SelectedItem * 12] = 0;
                }

                CbRelayConnectChannel.SelectedIndex = Globals.PointDataWrite[348 + SelectedItem * 12];
                TbRelaySetpoint.Text = GetFloatValue(349 + SelectedItem * 12, Globals.PointDataWrite);
                TbRelayDiffValue.Text = GetFloatValue(351 + SelectedItem * 12, Globals.PointDataWrite);
                CbRelayControlMode.SelectedIndex = Globals.PointDataWrite[353 + SelectedItem * 12];
                TbRelayDelayON.Text = Globals.PointDataWrite[354 + SelectedItem * 12].ToString();
                TbRelayDelayOFF.Text = Globals.PointDataWrite[355 + SelectedItem * 12].ToString();
                CbRelayControlEnable.SelectedIndex = Globals.PointDataWrite[356 + SelectedItem * 12];
                TbRelayDelayTurn.Text = Globals.PointDataWrite[357 + SelectedItem * 12].ToString();
                Globals.PreSelectDO = SelectedItem;
            }

        }

        /// <summary>
        /// Start and length offsets both step by 2 per schedule, so selection 3 uses
        /// Write_ScheduleStart1 + 6 and Write_ScheduleLength1 + 6. Text is converted with
        /// GetTimeValue on save and GetTextValue on load.
        /// </summary>
        private void UpdateScheduleHour(int SelectedItem)
        {
            if (SelectedItem != Globals.PreselectSchedulehour)
            {
                //Save schedule result
                Globals.PointDataWrite[Globals.Write_ScheduleStart1 + Globals.PreselectSchedulehour * 2] = GetTimeValue(TbScheduleStartTime.Text);
                Globals.PointDataWrite[Globals.Write_ScheduleLength1 + Globals.PreselectSchedulehour * 2] = GetTimeValue(TbScheduleActiveTime.Text);

                //Load schedule result
                TbScheduleStartTime.Text = GetTextValue(Globals.PointDataWrite[Globals.Write_ScheduleStart1 + SelectedItem * 2]);
                TbScheduleActiveTime.Text = GetTextValue(Globals.PointDataWrite[Globals.Write_ScheduleLength1 + SelectedItem * 2]);
                Globals.PreselectSchedulehour = SelectedItem;
            }

        }

        /// <summary>
        /// Delays take one word each, so the offset steps by 1: selection 3 is at
        /// Write_ScheduleDelay1 + 3.
        /// </summary>
        private void UpdateScheduleDelay(int SelectedItem)
        {
            if (SelectedItem != Globals.PreselectScheduleDelay)
            {
                //save pre schedule delay
                Globals.PointDataWrite[Globals.Write_ScheduleDelay1 + Globals.PreselectScheduleDelay] = GetTimeValue(TbScheduleDelayTime.Text);

                //load current scheudle delay
                TbScheduleDelayTime.Text = GetTextValue(Globals.PointDataWrite[Globals.Write_ScheduleDelay1 + SelectedItem]);
                Globals.PreselectScheduleDelay = SelectedItem;

            }

        }

        /// <summary>
        /// Stores the function chosen for each calculated input in one word per input, at
        /// Write_Calculate_Mode_Input1 + index. Unlike the other editors, it also writes when the
        /// selection has not changed, so the current function box is saved on every channel event.
        /// </summary>
        private void UpdateCalculateInputMode(int SelectedItem)
        {
            // A negative index, which a combo box reports when nothing is selected, is treated as
            // input 0. The marker and channel box are reset, and the function box is reloaded from
            // input 0's word.
            if (SelectedItem < 0)
            {
                SelectedItem = 0;
                Globals.PreSelectedCalcualteInput = SelectedItem;
                // If the index actually changes, setting the channel box raises
                // CbCalculateChannel_SelectedIndexChanged, which re-enters this method with 0
                // before the next line loads the function box.
                CbCalculateChannel.SelectedIndex = 0;
                CbCalculateFunction.SelectedIndex = Globals.PointDataWrite[Globals.Write_Calculate_Mode_Input1 + SelectedItem];
            }

            // Switching channels saves the shown function into the previous input's word, then
            // loads the new input's word and moves the marker.
            if ((Globals.PreSelectedCalcualteInput) != SelectedItem)
            {
                Globals.PointDataWrite[Globals.Write_Calculate_Mode_Input1 + Globals.PreSelectedCalcualteInput] = (Int16)CbCalculateFunction.SelectedIndex;
                CbCalculateFunction.SelectedIndex = Globals.PointDataWrite[Globals.Write_Calculate_Mode_Input1 + SelectedItem];
                Globals.PreSelectedCalcualteInput = SelectedItem;
            }
            else
            {
                // On the same channel, the shown function is written back to its own word, keeping
                // the buffer in step with the box.
                Globals.PointDataWrite[Globals.Write_Calculate_Mode_Input1 + Globals.PreSelectedCalcualteInput] = (Int16)CbCalculateFunction.SelectedIndex;
            }

        }

        /// <summary>
        /// Every channel change, including ones made from code, goes through the calculated-input
        /// editor.
        /// </summary>
        private void CbCalculateChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCalculateInputMode(CbCalculateChannel.SelectedIndex);
        }

        /// <summary>
        /// Resets every editor to its first channel and fills the widgets straight from
        /// PointDataWrite, without saving what the widgets held. Each Pre* marker is set to 0
        /// before its selector, so a call to UpdateUniversalInput, UpdateAnalogOutput or
        /// UpdateRelayOutput with index 0 finds the selection unchanged and saves nothing over the
        /// freshly read words.
        /// </summary>
        private void LoadConfigFromDDCToScreen()
        {
            //update calculate input
            Globals.PreSelectedCalcualteInput = 0;
            CbCalculateFunction.SelectedIndex = Globals.PointDataWrite[Globals.Write_Calculate_Mode_Input1];
            // Because the marker is already 0, the change event from this line takes the
            // same-channel path and stores the function just shown back into word 336.
            CbCalculateChannel.SelectedIndex = 0;

            //relay home page
            Globals.PreSelectDO = 0;
            // Relay 1 occupies words 346–357; its delay fields are filled further down.
            CbRelaySetDOPin.SelectedIndex = 0;
            CbRelayOverrideEnable.SelectedIndex = Globals.PointDataWrite[346];
            CbRelayOverrideValue.SelectedIndex = Globals.PointDataWrite[347];

            CbRelayConnectChannel.SelectedIndex = Globals.PointDataWrite[348];
            TbRelaySetpoint.Text = GetFloatValue(349, Globals.PointDataWrite);
            TbRelayDiffValue.Text = GetFloatValue(351, Globals.PointDataWrite);

            CbRelayControlMode.SelectedIndex = Globals.PointDataWrite[353];
            CbRelayControlEnable.SelectedIndex = Globals.PointDataWrite[356];

            //UI home page
            Globals.PreSelectedUI = 0;
            CbUISelectPin.SelectedIndex = 0;
            // Universal input 1 occupies words 0–11.
            CbUIType.SelectedIndex = Globals.PointDataWrite[0];
            TbUICalib.Text = GetFloatValue(1, Globals.PointDataWrite);
            TbUIMinInput.Text = GetFloatValue(3, Globals.PointDataWrite);
            TbUIMaxInput.Text = GetFloatValue(5, Globals.PointDataWrite);
            TbUIMinReal.Text = GetFloatValue(7, Globals.PointDataWrite);
            TbUIMaxReal.Text = GetFloatValue(9, Globals.PointDataWrite);
            CbUIConnectChannel.SelectedIndex = Globals.PointDataWrite[11];

            //AO home page
            Globals.PreSelectAO = 0;
            CbAOSelectPin.SelectedIndex = 0;
            // Analog output 1 occupies words 610–624.
            CbAOOverrideEnable.SelectedIndex = Globals.PointDataWrite[610];
            TbAOOverrideValue.Text = Globals.PointDataWrite[611].ToString();

            TbAOPValue.Text = Globals.PointDataWrite[615].ToString();
            TbAOIValue.Text = Globals.PointDataWrite[616].ToString();
            TbAODValue.Text = Globals.PointDataWrite[617].ToString();
            TbAOTValue.Text = Globals.PointDataWrite[618].ToString();
            TbAOMinOutput.Text = Globals.PointDataWrite[620].ToString();
            TbAOMaxOutput.Text = Globals.PointDataWrite[619].ToString();
            CbAOConnectChannel.SelectedIndex = Globals.PointDataWrite[612];

            TbAOSetpoint.Text = GetFloatValue(613, Globals.PointDataWrite);
            CbAOControlMode.SelectedIndex = Globals.PointDataWrite[621];
            TbAODelayON.Text = Globals.PointDataWrite[622].ToString();
            TbAODelayOFF.Text = Globals.PointDataWrite[623].ToString();
            CbAOControlEnable.SelectedIndex = Globals.PointDataWrite[624];

            //update delay on and off
            TbRelayDelayON.Text = Globals.PointDataWrite[354].ToString();
            TbRelayDelayOFF.Text = Globals.PointDataWrite[355].ToString();
            // These single-word settings are addressed by Globals.Write_* constants rather than by
            // a channel stride.
            CbControlFrom.SelectedIndex = Globals.PointDataWrite[Globals.Write_Remote_Set];

            CbPowerON.SelectedIndex = Globals.PointDataWrite[Globals.Write_Power_ON];

            CbRemoteCommand.SelectedIndex = Globals.PointDataWrite[Globals.Write_Control_ON];
            TbRelayDelayTurn.Text = Globals.PointDataWrite[357].ToString();

            //update schedule
            Globals.PreselectScheduleDelay = 0;
            Globals.PreselectSchedulehour = 0;
            CbScheduleHour.SelectedIndex = 0;
            CbScheduleDelay.SelectedIndex = 0;
            TbScheduleStartTime.Text = GetTextValue(Globals.PointDataWrite[Globals.Write_ScheduleStart1]);
            TbScheduleActiveTime.Text = GetTextValue(Globals.PointDataWrite[Globals.Write_ScheduleLength1]);
            TbScheduleDelayTime.Text = GetTextValue(Globals.PointDataWrite[Globals.Write_ScheduleDelay1]);



        }
    
        /// <summary>
        /// Rebuilds the point-list grid from Globals.PointListConfig and PointDataWrite. The point
        /// count is clamped to 0..Write_MAX_Point_Count and written back, so the loop bound and
        /// TbNumberOfPoint both use the clamped value; for example, -4 becomes 0 and gives an empty
        /// grid. A stored baud index of 255 is replaced by 2 before it selects CbRemoteBaud.
        /// </summary>
        private void update_pointlist_to_table()
        {
            if (Globals.PointListConfig[Globals.Write_POINT_Count]<0)
            {Globals.PointListConfig[Globals.Write_POINT_Count]=0;}
            if (Globals.PointListConfig[Globals.Write_POINT_Count]>Globals.Write_MAX_Point_Count)
            {Globals.PointListConfig[Globals.Write_POINT_Count]=Globals.Write_MAX_Point_Count;}
            if (Globals.PointListConfig[Globals.Write_MasterBaud]==255)
            {Globals.PointListConfig[Globals.Write_MasterBaud]=2;}


            CbRemoteBaud.SelectedIndex = Globals.PointListConfig[Globals.Write_MasterBaud];
            TbNumberOfPoint.Text = Globals.PointListConfig[Globals.Write_POINT_Count].ToString();
            // The grid is emptied first so rows from an earlier, longer list do not remain.
            TablePointList.Rows.Clear();
            TablePointList.Refresh();
            for (int i = 0; i < Globals.PointListConfig[Globals.Write_POINT_Count]; i++)
            {
                // A row is appended only while the grid holds fewer rows than the count and has
                // none yet at index i. Otherwise the existing row at i just has its number column
                // rewritten.
                if ((TablePointList.RowCount< Globals.PointListConfig[Globals.Write_POINT_Count]) && (TablePointList.RowCount <=i))
                {
                    // Each point's config fields sit at their base constant plus i ×
                    // Write_POINT_NO_PARA. Its live data uses three words per point: two halves
                    // combined by GetFloatFromInt16, then a status word. Point 1 (i = 0) reads the
                    // base words themselves and is shown as row "1".
                    string[] pointconfig = { (i+1).ToString(),
                    Globals.PointListConfig[Globals.Write_POINT_ADDRESS1 + i * Globals.Write_POINT_NO_PARA].ToString(),
                    Globals.PointListConfig[Globals.Write_POINT_REGType1 + i * Globals.Write_POINT_NO_PARA].ToString(),
                    Globals.PointListConfig[Globals.Write_POINT_REG_ID1 + i * Globals.Write_POINT_NO_PARA].ToString(),
                    Globals.PointListConfig[Globals.Write_POINT_DATA_TYPE1 + i * Globals.Write_POINT_NO_PARA].ToString(),
                    Globals.PointListConfig[Globals.Write_POINT_INTERNALID1 + i * Globals.Write_POINT_NO_PARA].ToString(),
                    Globals.PointListConfig[Globals.Write_POINT_READWRITE1 + i * Globals.Write_POINT_NO_PARA].ToString(),
                    Globals.PointListConfig[Globals.Write_POINT_SCALE1 + i * Globals.Write_POINT_NO_PARA].ToString(),
                    GetFloatFromInt16(Globals.PointDataWrite[Globals.Write_Point_ValueA + i * 3], Globals.PointDataWrite[Globals.Write_Point_ValueB + i * 3]).ToString(),
                    Globals.PointDataWrite[Globals.Write_Point_Status + i * 3].ToString()};

                    TablePointList.Rows.Add(pointconfig);
                }
                else
                {
                    TablePointList.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }


        }
        
        /// <summary>
        /// Repaints the live overview only; the config editors are refreshed by timer1_Tick.
        /// </summary>
        private void TimerUpdateScreen_Tick(object sender, EventArgs e)
        {
            update_overview_screen();
        }

        /// <summary>
        /// Runs every 500 ms once connected. Each Need2Update flag is acted on and then cleared, so
        /// each request causes one reload.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            if (Globals.Need2UpdateConfigDataFormDDC == true)
            {
                LoadConfigFromDDCToScreen();
                Globals.Need2UpdateConfigDataFormDDC = false;
            }
            if (Globals.Need2UpdateConfigTablePointlist == true) //update pointlist
            {
                update_pointlist_to_table();
                Globals.Need2UpdateConfigTablePointlist = false;
            }
            
            // A new background poll starts only when the previous one has finished and the button
            // shows a live connection, so this tick never starts a second poll while one is
            // running.
            if (backgroundWorker1.IsBusy != true)
            {
                if (BtConnect.Text != "Connect")
                {
                    backgroundWorker1.RunWorkerAsync();
                }
            }
            // Both bars show Globals.Progress.
            progressBar1.Value = Globals.Progress;
            progressBar2.Value = progressBar1.Value;
            // Higher baud rates get a shorter Globals.delay_time: 128000 gives 100, 115200 gives
            // 150, and any other rate, such as 9600, gives 800. The value is recomputed on every
            // tick from the saved string.
            if (Globals.SavedBaurate == "128000")
            {
                Globals.delay_time = 100;
            }
            else if (Globals.SavedBaurate == "115200")
            {
                Globals.delay_time = 150;
            }
            else
            {
                Globals.delay_time = 800;
            }
            update_globalstatus();
        }
        
        /// <summary>
        /// The button caption holds the connection state: "Connect" means disconnected, and
        /// timer1_Tick tests the same text before polling.
        /// </summary>
        private void BtConnect_Click(object sender, EventArgs e)
        {
            if (BtConnect.Text == "Connect")
            {
                // The address must parse as a byte, 0–255; otherwise nothing changes.
                byte address;
                // Byte.TryParse rejects text outside 0–255, such as "256" or "-1", and the early
                // return leaves the caption and timer unchanged.
                if (!Byte.TryParse(TbConnectAddress.Text, out address))
                {
                    return;
                }
                BtConnect.Text = "Disconnect";
                timer1.Enabled = true;
                // Enabling the timer starts the polling loop in timer1_Tick at 500 ms.
                timer1.Interval = 500;

                // With no ports listed, the previous Globals.SavedComport is kept.
                if (CbConnectComport.Items.Count > 0)
                {
                    Globals.SavedComport = CbConnectComport.SelectedItem.ToString();
                }
                Globals.SavedBaurate = CbConnectBaud.SelectedItem.ToString();
                Globals.SavedAddress = address;

                // Connection settings are locked while connected, so the saved values match what
                // the link uses.
                Globals.ConnectedStatus = true;

                CbConnectBaud.Enabled = false;
                CbConnectComport.Enabled = false;
                CbConnectProtocol.Enabled = false;
                TbConnectAddress.Enabled = false;
            }
            else
            {

                BtConnect.Text = "Connect";
                // Stopping the timer ends the polls that timer1_Tick starts.
                timer1.Enabled = false;
                Globals.ConnectedStatus = false;
                SerialPort.Close();

                //change read write status
                CbConnectBaud.Enabled = true;
                CbConnectComport.Enabled = true;
                CbConnectProtocol.Enabled = true;
                TbConnectAddress.Enabled = true;
            }

        }

        /// <summary>
        /// Builds an 11-byte Modbus RTU frame for function 0x10 that writes one register, and
        /// leaves it in Globals.WriteBuffer; nothing is sent here. The layout is slave address,
        /// function, register high and low, quantity 0x0001, byte count 2, value high and low, then
        /// the CRC over the first nine bytes. For IdReg 610 and value -1, the register bytes are
        /// 0x02, 0x62 and the value bytes 0xFF, 0xFF.
        /// </summary>
        public void WriteValue(int IdReg, Int16 inputvalue)
        {
            Globals.WriteBuffer[0] = Globals.SavedAddress;
            Globals.WriteBuffer[1] = (0x10);
            Globals.WriteBuffer[2] = (byte)((IdReg) / 256);
            Globals.WriteBuffer[3] = (byte)((IdReg) % 256);
            Globals.WriteBuffer[4] = (0);
            Globals.WriteBuffer[5] = (1);
            Globals.WriteBuffer[6] = 2;
            Globals.WriteBuffer[8] = System.Convert.ToByte(inputvalue & 0xFF);
            // Masking after the shift keeps each byte in 0–255 for negative values, so
            // Convert.ToByte does not overflow.
            Globals.WriteBuffer[7] = System.Convert.ToByte((inputvalue >> 8) & 0xFF);
            // The CRC is stored low byte first, then high byte, as Modbus RTU orders it. Both
            // halves come from the same computation over bytes 0–8.
            Globals.WriteBuffer[9] = System.Convert.ToByte(ModRTU_CRC(Globals.WriteBuffer, 9) & 0x00ff);
            Globals.WriteBuffer[10] = System.Convert.ToByte((ModRTU_CRC(Globals.WriteBuffer, 9) & 0xff00) >> 8);
        }

    }
}
