/*
 * Builds the AutoTest form's progress table: each Show_ method turns one test stage into rows of
 * dataGridView1 that hold a label, a status text and a progress image. The caller drives a stage
 * with a status string. "testing" usually adds a row, chosen by that stage's step field such as
 * DipSwitch_Step or Button_Step, and "finished", "warning" or "error" usually rewrite the status
 * and image of the last row. So the step field must be set before "testing", and a result call
 * must follow its "testing" call with no other row added in between, or it marks the wrong row.
 * Status strings a method does not list change nothing. The LED and fixture checks also open
 * Show_Pic_Form modally and leave its result in YesNo, and only the initial-code methods change
 * OK_cnt, Error_cnt and Warning_cnt.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class AutoTest : Form
    {
        /// <summary>
        /// Steps 0 and 8 add the same label, chosen by machine version, and steps 1 to 7 each add
        /// the label for their own switch number. Any other step adds no row, so a later result
        /// call would mark the row of the previous check.
        /// </summary>
        private void Show_Dip_Switch(string Status)
        {
            switch (Status)
            {
                case "testing":
                    // DipSwitch_Step is only read here; the caller advances it between calls.
                    switch (DipSwitch_Step)
                    {
                        case 0:
                            // A1 to A5 get Check_Dip1_3_OFF and every other version gets
                            // Check_Dip1_7_OFF. Step 8 repeats this choice, so the last check has
                            // the same label as the first.
                            if (Machine_Ver == AutoTestTool.Machine_Ver.A1 || Machine_Ver == AutoTestTool.Machine_Ver.A4 || Machine_Ver == AutoTestTool.Machine_Ver.A5 ||
                                Machine_Ver == AutoTestTool.Machine_Ver.A2 || Machine_Ver == AutoTestTool.Machine_Ver.A3)
                            {
                                dataGridView1.Rows.Add(Check_Dip1_3_OFF, testing, Resource1.Blank);
                            }
                            else
                            {
                                dataGridView1.Rows.Add(Check_Dip1_7_OFF, testing, Resource1.Blank);
                            }
                            break;
                        case 1:
                            dataGridView1.Rows.Add(Check_DIP1_ON_others_OFF, testing, Resource1.Blank);
                            break;
                        case 2:
                            dataGridView1.Rows.Add(Check_DIP2_ON_others_OFF, testing, Resource1.Blank);
                            break;
                        case 3:
                            dataGridView1.Rows.Add(Check_DIP3_ON_others_OFF, testing, Resource1.Blank);
                            break;
                        case 4:
                            dataGridView1.Rows.Add(Check_DIP4_ON_others_OFF, testing, Resource1.Blank);
                            break;
                        case 5:
                            dataGridView1.Rows.Add(Check_DIP5_ON_others_OFF, testing, Resource1.Blank);
                            break;
                        case 6:
                            dataGridView1.Rows.Add(Check_DIP6_ON_others_OFF, testing, Resource1.Blank);
                            break;
                        case 7:
                            dataGridView1.Rows.Add(Check_DIP7_ON_others_OFF, testing, Resource1.Blank);
                            break;
                        case 8:
                            if (Machine_Ver == AutoTestTool.Machine_Ver.A1 || Machine_Ver == AutoTestTool.Machine_Ver.A4 || Machine_Ver == AutoTestTool.Machine_Ver.A5 ||
                                Machine_Ver == AutoTestTool.Machine_Ver.A2 || Machine_Ver == AutoTestTool.Machine_Ver.A3)
                            {
                                dataGridView1.Rows.Add(Check_Dip1_3_OFF, testing, Resource1.Blank);
                            }
                            else
                            {
                                dataGridView1.Rows.Add(Check_Dip1_7_OFF, testing, Resource1.Blank);
                            }
                            break;
                    }
                    break;
                case "finished":
                    // Result cases touch only the status and image cells of the last row and keep
                    // the label that "testing" wrote. On an empty grid the index RowCount - 1 is
                    // -1 and the row indexer throws.
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                    break;
                case "warning":
                    // A warning keeps the status text "finished" and only swaps the image, so it
                    // differs from a success by its icon alone.
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressWarn;
                    break;
            }
        }
        /// <summary>
        /// Steps 0 to 5 each add one button row. Step 2 picks its label by version, and step 5
        /// reuses the panel-button label. Unlike some other checks there is no "error" case.
        /// </summary>
        private void Show_Button(string Status)
        {
            switch (Status)
            {
                case "testing":
                    switch (Button_Step)
                    {
                        case 0:
                            dataGridView1.Rows.Add(Check_Button1, testing, Resource1.Blank);
                            break;
                        case 1:
                            dataGridView1.Rows.Add(Check_Button2, testing, Resource1.Blank);
                            break;
                        case 2:
                            // This list holds only A1 to A4. So A5, unlike in the DIP switch
                            // check, gets the coin-button label along with every version outside
                            // A1 to A4.
                            if (Machine_Ver == AutoTestTool.Machine_Ver.A1 || Machine_Ver == AutoTestTool.Machine_Ver.A4 || Machine_Ver == AutoTestTool.Machine_Ver.A2 || Machine_Ver == AutoTestTool.Machine_Ver.A3)
                            {
                                dataGridView1.Rows.Add(Check_Panel_Button, testing, Resource1.Blank);
                            }
                            else
                            {
                                dataGridView1.Rows.Add(Check_Coin_Button, testing, Resource1.Blank);
                            }
                            break;
                        case 3:
                            dataGridView1.Rows.Add(Check_Note_Button, testing, Resource1.Blank);
                            break;
                        case 4:
                            dataGridView1.Rows.Add(Check_Payout_Button, testing, Resource1.Blank);
                            break;
                        case 5:
                            dataGridView1.Rows.Add(Check_Panel_Button, testing, Resource1.Blank);
                            break;
                    }
                    break;
                case "finished":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                    break;
                case "warning":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressWarn;
                    break;
            }
        }
        /// <summary>
        /// Steps 0 to 7 come in pairs, and each pair checks one sensor in one state and then in the
        /// other. A step outside 0 to 7 adds no row.
        /// </summary>
        private void Show_Sensor(string Status)
        {
            switch (Status)
            {
                case "testing":
                    switch (Sensor_Step)
                    {
                        case 0:
                            dataGridView1.Rows.Add(Check_SDCard_Remove, testing, Resource1.Blank);
                            break;
                        case 1:
                            dataGridView1.Rows.Add(Check_SDCard_Inserted, testing, Resource1.Blank);
                            break;
                        case 2:
                            dataGridView1.Rows.Add(Check_Thermal_paper_Remove, testing, Resource1.Blank);
                            break;
                        case 3:
                            dataGridView1.Rows.Add(Check_Thermal_paper_Inserted, testing, Resource1.Blank);
                            break;
                        case 4:
                            dataGridView1.Rows.Add(Check_Thermal_head_Pull_Up, testing, Resource1.Blank);
                            break;
                        case 5:
                            dataGridView1.Rows.Add(Check_Thermal_head_Close, testing, Resource1.Blank);
                            break;
                        case 6:
                            dataGridView1.Rows.Add(Check_NNx_LowLevel_Remove, testing, Resource1.Blank);
                            break;
                        case 7:
                            dataGridView1.Rows.Add(Check_NNx_LowLevel_Detect, testing, Resource1.Blank);
                            break;
                    }
                    break;
                case "finished":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                    break;
                case "warning":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressWarn;
                    break;
            }
        }
        /// <summary>
        /// Each step from 2 to 11 adds a row and sets the picture and prompt through
        /// Show_LED_Picture. The modal dialog then opens and its answer is stored in YesNo. The
        /// outcome is shown by a later "finished", "error" or "warning" call.
        /// </summary>
        private void Show_LED(string Status)
        {
            switch (Status)
            {
                case "testing":
                    switch (LED_Step)
                    {
                        // Steps start at 2. Even steps switch an LED on and the next odd step
                        // switches it off. Steps 0, 1 and any step above 11 add no row and call no
                        // Show_LED_Picture here, yet the dialog below still opens.
                        case 2:
                            dataGridView1.Rows.Add(Check_Ticket_LED_ON, testing, Resource1.Blank);
                            Show_LED_Picture(LED_Pic.PBoard_TicketLED_ON, Message_Ticket_LED_ON);
                            break;
                        case 3:
                            dataGridView1.Rows.Add(Check_Ticket_LED_OFF, testing, Resource1.Blank);
                            Show_LED_Picture(LED_Pic.PBoard_LED_OFF, Message_Ticket_LED_OFF);
                            break;
                        case 4:
                            dataGridView1.Rows.Add(Check_Error_LED_ON, testing, Resource1.Blank);
                            Show_LED_Picture(LED_Pic.PBoard_ErrorLED_ON, Message_Error_LED_ON);
                            break;
                        case 5:
                            dataGridView1.Rows.Add(Check_Error_LED_OFF, testing, Resource1.Blank);
                            Show_LED_Picture(LED_Pic.PBoard_LED_OFF, Message_Error_LED_OFF);
                            break;
                        case 6:
                            dataGridView1.Rows.Add(Check_Green_LED_ON, testing, Resource1.Blank);
                            Show_LED_Picture(LED_Pic.PanelLED_Green, Message_Green_LED_ON);
                            break;
                        case 7:
                            dataGridView1.Rows.Add(Check_Green_LED_OFF, testing, Resource1.Blank);
                            Show_LED_Picture(LED_Pic.PanelLED_OFF, Message_Green_LED_OFF);
                            break;
                        case 8:
                            dataGridView1.Rows.Add(Check_Red_LED_ON, testing, Resource1.Blank);
                            Show_LED_Picture(LED_Pic.PanelLED_Red, Message_Red_LED_ON);
                            break;
                        case 9:
                            dataGridView1.Rows.Add(Check_Red_LED_OFF, testing, Resource1.Blank);
                            Show_LED_Picture(LED_Pic.PanelLED_OFF, Message_Red_LED_OFF);
                            break;
                        case 10:
                            dataGridView1.Rows.Add(Check_Print_LED_ON, testing, Resource1.Blank);
                            Show_LED_Picture(LED_Pic.PELSARIA_V_Button_LED_ON, Message_Print_LED_ON);
                            break;
                        case 11:
                            dataGridView1.Rows.Add(Check_Print_LED_OFF, testing, Resource1.Blank);
                            Show_LED_Picture(LED_Pic.PELSARIA_V_Button_LED_OFF, Message_Print_LED_OFF);
                            break;
                    }
                    // ShowDialog blocks until Show_Pic_Form closes, and it runs after every step,
                    // matched or not.
                    YesNo = Show_Pic_Form.ShowDialog();
                    break;

                case "finished":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    break;
                // Unlike the DIP switch, button and sensor checks, this one can report a failure
                // with the error image on the last row.
                case "error":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressError;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    break;
                case "warning":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressWarn;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    break;
            }
        }
        /// <summary>
        /// AD1 and AD2 are ignored during "testing" and only written into the label by a result
        /// call. There is no "warning" case.
        /// </summary>
        private void Show_AD_Value(string Status, int AD1, int AD2)
        {
            switch (Status)
            {
                case "testing":
                    switch (AD_Step)
                    {
                        case 0:
                            dataGridView1.Rows.Add(Check_Button_AD, testing, Resource1.Blank);
                            break;
                        case 1:
                            dataGridView1.Rows.Add(Check_Thermal_Header_AD, testing, Resource1.Blank);
                            break;
                    }
                    break;
                case "finished":
                    // Rebuilds the whole label instead of appending to it, so AD_Step must still
                    // hold the step that was tested: 0 picks Check_Button_AD and any other value
                    // picks Check_Thermal_Header_AD. With AD_Step 0, AD1 = 120 and AD2 = 850 the
                    // cell becomes Check_Button_AD + "  (1)LED OFF: 120  (2)LED ON: 850".
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = (AD_Step == 0 ? Check_Button_AD : Check_Thermal_Header_AD) + "  (1)LED OFF: " + AD1.ToString() + "  (2)LED ON: " + AD2.ToString();
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                    break;
                case "error":
                    // Builds the same label as a success, so a failed reading still shows both
                    // values and only the image differs.
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = (AD_Step == 0 ? Check_Button_AD : Check_Thermal_Header_AD) + "  (1)LED OFF: " + AD1.ToString() + "  (2)LED ON: " + AD2.ToString();
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressError;
                    break;
            }
        }
        /// <summary>
        /// Step 0 adds the inserted check and step 1 adds the format check. There is no "warning"
        /// case, so a warning call here changes nothing.
        /// </summary>
        private void Show_SD_Card(string Status)
        {
            switch (Status)
            {
                case "testing":
                    switch (SD_Step )
                    {
                        case 0:
                            dataGridView1.Rows.Add(Check_SDCard_Inserted, testing, Resource1.Blank);
                            break;
                        case 1:
                            dataGridView1.Rows.Add(Check_SDCard_Format, testing, Resource1.Blank);
                            break;
                    }
                    break;

                case "finished":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                    break;
                case "error":
                #region
 
                    // An error still sets the status text to "finished" and marks the failure with
                    // the error image alone.
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressError;
                    #endregion
                    break;
            }
        }
        /// <summary>
        /// Write and read share one row: step 0 adds it and step 1 only renames its label. So the
        /// step 0 row must still be last when step 1 runs.
        /// </summary>
        private void Show_RTC (string Status)
        {  
            switch (Status)
            {
                case "testing":
                    switch (RTC_Step)
                    {
                        case 0:
                            dataGridView1.Rows.Add(Check_Write_RTC, testing, Resource1.Blank);
                            break;
                        case 1:
                            // No new row is added here; the row keeps its testing status and blank
                            // image until "finished".
                            dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = Check_Read_RTC; 
                            break;
                    }
                    break;
                case "finished":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;

                    // An RTC_deviation from 3 to 7 inclusive passes, and anything below 3 or above
                    // 7 fails. For example, 5 gives the Check_RTC label with the success image,
                    // while 8 gives Check_RTC_deviation + " 8" with the error image, and so does 2
                    // with " 2".
                    if (RTC_deviation < 3 || RTC_deviation > 7)
                    {
                        // Only a failing result shows the measured deviation in the label.
                        string rtc_text = "";
                        rtc_text += Check_RTC_deviation + " ";
                        rtc_text += Convert.ToString(RTC_deviation);
                        dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = rtc_text;
                        dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressError;
                    }
                    else
                    {
                        dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = Check_RTC;
                        dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                    }
                    break;
                case "5sec":
                    // Puts the wait notice, made of RTC_Wait, " 5" and the second text, into
                    // Message. No grid row changes.
                    Message.Text = RTC_Wait + " 5" + second;
                    break;
            }
        }
        /// <summary>
        /// Uart names the port a result belongs to and is read only by the result cases. "uart1"
        /// rewrites the last row, while "uart6" and "uart3" append rows that are already finished.
        /// So uart1 has to be reported straight after "testing" for its result to land on the
        /// testing row.
        /// </summary>
        private void Show_Uart(string Status,string Uart)
        {
            switch (Status)
            {
                #region Show_uart fixture_LED
                case "Fixture":
                    // Adds the fixture LED row, shows the fixture picture and waits on the modal
                    // dialog, leaving the answer in YesNo.
                    dataGridView1.Rows.Add(Check_Fixture_LED, testing, Resource1.Blank);
                    Show_LED_Picture(LED_Pic.UartTest_Board, Message_Fixture_LED);
                    YesNo = Show_Pic_Form.ShowDialog();
                    break;
                #endregion

                #region Show_uart43.1_4.0_43.0_43.2
                case "testing":
                    // B2, B3, B4, C1, C2 and every version outside A1 to A5 relabel the last row,
                    // and only A1 to A5 add a new one. For relabelling versions a row must already
                    // be there, such as the one "Fixture" adds.
                    if (Machine_Ver == AutoTestTool.Machine_Ver.B2 || Machine_Ver == AutoTestTool.Machine_Ver.B3 || Machine_Ver == AutoTestTool.Machine_Ver.B4 || Machine_Ver == AutoTestTool.Machine_Ver.C1 ||
                        Machine_Ver == AutoTestTool.Machine_Ver.C2)
                        dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = Check_Uart1_Uart6_status;//B2,B3,B4,C1,C2
                    else
                    {
                        if (Machine_Ver == AutoTestTool.Machine_Ver.A1 || Machine_Ver == AutoTestTool.Machine_Ver.A4 || Machine_Ver == AutoTestTool.Machine_Ver.A5 || Machine_Ver == AutoTestTool.Machine_Ver.A2 || Machine_Ver == AutoTestTool.Machine_Ver.A3)
                        {
                            dataGridView1.Rows.Add(Check_Uart1_Uart6_status, testing, Resource1.Blank);
                        }
                        else
                            dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = Check_Uart1_Uart6_status;
                    }
                    break;
                case "finished":
                    // A Uart value that matches no case leaves the grid unchanged.
                    switch (Uart)
                    {
                        case "uart1":
                            dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = Uart1_OK;
                            dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                            dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                            break;
                        case "uart6":
                            // uart6 and uart3 get their own complete rows instead of reusing the
                            // testing row.
                            dataGridView1.Rows.Add(Uart6_OK, finished, Resource1.ProgressSuccess);
                            break;
                        case "uart3":
                            dataGridView1.Rows.Add(Uart3_OK, finished, Resource1.ProgressSuccess);
                            break;
                            
                    }
                    break;
                case "error":
                    switch (Uart)
                    {

                        case "uart1":
                            dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = Uart1_Fail;
                            dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                            dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressError;
                            break;
                        case "uart6":
                            dataGridView1.Rows.Add(Uart6_Fail, finished, Resource1.ProgressError);
                            break;
                        case "uart3":
                            dataGridView1.Rows.Add(Uart3_Fail, finished, Resource1.ProgressError);
                            break;
                    }
                    break;
                case "warning":
                    switch (Uart)
                    {
                        case "uart1":
                            // A warning reuses the Fail labels; only the image marks it as a
                            // warning instead of an error.
                            dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = Uart1_Fail;
                            dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                            dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressWarn;
                            break;
                        case "uart6":
                            dataGridView1.Rows.Add(Uart6_Fail, finished, Resource1.ProgressWarn);
                            break;
                        case "uart3":
                            dataGridView1.Rows.Add(Uart3_Fail, finished, Resource1.ProgressWarn);
                            break;
                    }
                    break;
                #endregion
            }
        }
        /// <summary>
        /// serialnumber is used only by "finished". The write and read steps each add their own
        /// row, and a step other than 0 or 1 adds none.
        /// </summary>
        private void Show_SerialNumber(string Status, string serialnumber)
        {
            switch (Status)
            {
                case "testing":
                        switch (SerialNum_Step)
                        {
                            case 0:
                                dataGridView1.Rows.Add(Write_Machine_Number, testing, Resource1.Blank);
                                break;
                            case 1:
                                dataGridView1.Rows.Add(Read_Machine_Number, testing, Resource1.Blank);
                                break;
                        }
                    break;
                case "finished":
                    // The label becomes Check_Machine_Number, two spaces, then the number. With
                    // "A123" it reads Check_Machine_Number + "  A123", and a null or empty
                    // serialnumber leaves just the label and the two spaces.
                    string machine_number = "";
                    machine_number += Check_Machine_Number + "  ";
                    machine_number += serialnumber;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = machine_number;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                    break;
                case "error":
                    // An error keeps the write or read label and only sets the status and the
                    // error image.
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressError;
                    break;
                case "warning":
                    // A skip replaces the label with Check_Machine_Number_Skip and shows the
                    // warning image.
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = Check_Machine_Number_Skip;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressWarn;
                    break;
            }
        }
        /// <summary>
        /// These two initial-code methods are the only ones here that count outcomes: each result
        /// call adds one to OK_cnt, Error_cnt or Warning_cnt, and "testing" counts nothing.
        /// </summary>
        private void Show_Write_InitialCode(string Status)
        {
            switch (Status)
            {
                case "testing":
                    dataGridView1.Rows.Add(write_InitialCode, testing, Resource1.Blank);
                    break;
                case "finished":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                    OK_cnt++;
                    break;
                case "error":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressError;
                    Error_cnt++;
                    break;
                case "warning":
                    // A warning appends a separate, already finished row instead of updating the
                    // last one. A row added by an earlier "testing" call therefore keeps its
                    // testing status.
                    dataGridView1.Rows.Add(Not_necessary_write_init, finished, Resource1.ProgressWarn);
                    Warning_cnt++;
                    break;
            }
        }
        /// <summary>
        /// Works the same way as the write method, counters included, and its warning row uses the
        /// same Not_necessary_write_init label.
        /// </summary>
        private void Show_Read_InitialCode(string Status)
        {
            switch (Status)
            {
                case "testing":
                    dataGridView1.Rows.Add(read_InitialCode, testing, Resource1.Blank);
                    break;
                case "finished":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                    OK_cnt++;
                    break;
                case "error":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressError;
                    Error_cnt++;
                    break;
                case "warning":
                    // As in the write method, each warning call counts once, so a warning on both
                    // write and read adds two to Warning_cnt.
                    dataGridView1.Rows.Add(Not_necessary_write_init, finished, Resource1.ProgressWarn);
                    Warning_cnt++;
                    break;
            }
        }
    }
}
