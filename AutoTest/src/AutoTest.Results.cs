/*
 * Reports the test run in the form's grid and summary labels: each step writes a row with the
 * status "testing" and later marks that same last row as passed, failed or warned, adding to the
 * OK, warning and error counters. Show_Finish then shows those counters with a green or red
 * verdict, closes the serial port, re-enables the controls and aborts MainThread. Because
 * "finished" and "warning" edit the grid's last row, the "testing" call for a step must come
 * first, with no other row added in between. TimeOutMessage and WaitRespondFlag reset the shared
 * retry and timer counters used while waiting for a reply.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace WindowsFormsApplication1
{
    public partial class AutoTest : Form
    {
        /* Test Result and recording */
        private void Show_Finish(string Status)
        {
            // A status other than the two cases only runs the cleanup after the switch.
            switch (Status)
            {
                case "finished":
                    OK_Cnt_label.Text = Convert.ToString(OK_cnt);
                    Warning_Cnt_label.Text = Convert.ToString(Warning_cnt);
                    Error_Cnt_label.Text = Convert.ToString(Error_cnt);
                    // Any warning or error marks the run as failed: 3 OK, 1 warning and 0 errors
                    // still shows Result_NG in red.
                    if (Warning_cnt == 0 && Error_cnt == 0)
                    {
                        TestResult_label.ForeColor = Color.Green;
                        TestResult_label.Text = Result_Success;
                    }
                    else
                    {
                        TestResult_label.ForeColor = Color.Red;
                        TestResult_label.Text = Result_NG;
                    }
                    break;
                // Here the count labels and the verdict label are left unchanged; only the message
                // text is set.
                case "connect error":
                    Message.Text = "Connection error!!";
                    break;
            }
            // The port is closed only if open, so this also works when the connection was never
            // made.
            if (serialPort1.IsOpen == true)
            {
                serialPort1.Close();
            }
            Start_Test.Enabled = true;                                                      /* Enable Start Test button */
            RS232_comboBox.Enabled = true;                                                  /* Enable RS232 select */
            otherToolStripMenuItem.Enabled = true;                                          /* Enable other item */
            Select_TestItem.Enabled = true;                                                 /* Enable select test item button */
            // Skip is cleared so the next run starts without it.
            Skip = false;
            // Abort is the last step, so the labels, port and controls are all updated before it.
            MainThread.Abort();
        }

        /* Print Test Result */
        private void Print_Test(string Status)
        {
            String Show_string;
            String Error_string;
            Boolean hasCause;

            switch (Status)
            {
                case "testing":
                    // Starts the step's row with a blank status icon; the later cases overwrite
                    // this row by index RowCount - 1.
                    dataGridView1.Rows.Add(Print_test, testing, Resource1.Blank);
                    break;
                case "finished":
                    // The test passes only when all five error flags are false; any one true takes
                    // the failure branch.
                    if (Raster_Err == false && Cutter_Err == false && Temperature_Err == false && Drag_Err == false && Print_Err == false)
                    {
                        dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                        dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                        OK_cnt++;
                    }
                    else
                    {
                        Error_string = "";
                        Show_string = "";
                        // hasCause is set once any cause is listed, so separators go only between
                        // causes. With raster and print errors the cell reads: Print_test_error
                        // (Roller , PrintPaper).
                        hasCause = false;
                        if (Raster_Err == true)
                        {
                            if (hasCause == true)
                                Error_string += " , ";

                            Error_string += Roller;
                        
                            hasCause = true;
                        }
                        if (Cutter_Err == true)
                        {
                            if (hasCause == true)
                                Error_string += " , ";
                            Error_string += Cutter;
                            hasCause = true;
                        }
                        if (Temperature_Err == true)
                        {
                            if (hasCause == true)
                                Error_string += " , ";
                            Error_string += Temperature;
                            hasCause = true;
                        }
                        if (Drag_Err == true)
                        {
                            if (hasCause == true)
                                Error_string += " , ";
                            // The same flag gets a different label by machine: PaperOut_mask for
                            // Machine_Ver 9 or 3, Anti_pulling for any other value.
                            if (Machine_Ver == 9 || Machine_Ver == 3)
                            {
                                Error_string += PaperOut_mask;
                            }
                            else
                            {
                                Error_string += Anti_pulling;
                            }
                            hasCause = true;
                        }
                        if (Print_Err == true)
                        {
                            if (hasCause == true)
                                Error_string += " , ";
                            Error_string += PrintPaper;
                            hasCause = true;
                        }

                        // This branch runs only with at least one flag set, so the brackets are
                        // never empty; with cutter and drag errors on Machine_Ver 3 the text is
                        // Print_test_error (Cutter , PaperOut_mask).
                        Show_string = Print_test_error + " (" + Error_string + ")";

                        // The first cell's "testing" caption is replaced by the error text, so the
                        // row names the causes.
                        dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = Show_string;
                        dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                        dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressError;
                        Error_cnt++;
                    }
                    break;
                case "warning":
                    // A warning swaps the caption for Print_test_SKIP and adds to Warning_cnt,
                    // which later turns the verdict red.
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = Print_test_SKIP;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressWarn;
                    Warning_cnt++;
                    break;
            }
        }

        /* Check FanFold Paper Out Remove */
        private void Show_PaperOut_Check(string Status)
        {
            switch (Status)
            {
                case "testing":
                    // Unlike Print_Test, this check changes none of the OK, warning or error
                    // counters, in any status.
                    dataGridView1.Rows.Add(CheckPaperOut_Remove, testing, Resource1.Blank);
                    break;
                case "finished":
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressSuccess;
                    break;
                case "warning":
                    // The first cell keeps CheckPaperOut_Remove; only the state and icon change to
                    // the warning ones.
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1].Value = finished;
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2].Value = Resource1.ProgressWarn;
                    break;
            }
        }

        /* TimeOut routine */
        private void TimeOutMessage()
        {
            retry_cnt = 0;          /* clear retry_cnt to avoid process wrong */
            // MessageBox.Show blocks the calling thread until the user closes the dialog.
            MessageBox.Show("Time out! Please check connection.");
        }

        private void WaitRespondFlag()
        {
            timer1_cnt = 0;         /* clear timer_cnt */
            retry_cnt = 0;
            // Command_Step is set after both counters are cleared, so the wait for a reply starts
            // from zero timer ticks and zero retries.
            Command_Step = 1;
        }
    }
}
