#define NONE
#if WINCE
#define OS_WindowsCE
#else
#define OS_Windows
#endif

using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;       // for registry
using AutoLocationXPanel;
using AutoSizeButton;
using AutoSizeComboBox;
using CustomControl;
using multiLingualFont;
using Common_conf;

namespace WindowsFormsApplication1
{
    public partial class AutoTest : Form
    {
        #region Main_Loop

        private void Main_Loop()
        {
            while (true)
            {
                switch (Test_Step)
                {
                    case 0: // Clear Initial Code
                        switch (Command_Step)
                        {
                            case 0:
                                Clear_InitialCode();
                                this.Invoke(new MyInvoke(Show_Clear_InitialCode), new object[] { "testing" });
                                WaitRespondFlag();
                                break;
                            case 1:
                                if (retry_cnt > 5)
                                {
                                    TimeOutMessage();
                                }
                                else if (timer1_cnt > 20)
                                {
                                    timer1_cnt = 0;
                                    retry_cnt++;
                                    Clear_InitialCode();
                                    break;
                                }
                                else if (Respond_Finish == false)
                                {
                                    break;
                                }
                                if (tmpbyte[3] == 170)
                                {
                                    this.Invoke(new MyInvoke(Show_Clear_InitialCode), new object[] { "finished" });
                                }
                                else
                                {
                                    this.Invoke(new MyInvoke(Show_Clear_InitialCode), new object[] { "error" });
                                }
                                Command_Step = 0;
                                Test_Step = 1;
                                break;
                        }
                        break;
                    case 1: // Get FW Version
                        switch (Command_Step)
                        {
                            case 0:
                                Ask_Version();
                                WaitRespondFlag();
                                break;
                            case 1:
                                if (retry_cnt > 10)
                                {
                                    TimeOutMessage();
                                }
                                else if (timer1_cnt > 3)
                                {
                                    timer1_cnt = 0;
                                    retry_cnt++;
                                    Ask_Version();
                                    break;
                                }
                                else if (Respond_Finish == false)
                                {
                                    break;
                                }
                                Read_Firmware_Ver = "";
                                for (byte x = 3; x < 23; x++)
                                {
                                    Read_Firmware_Ver = Read_Firmware_Ver + (char)tmpbyte[x];
                                }
                                Read_User_Checksum = "";
                                Read_User_Checksum = Read_User_Checksum + Convert.ToInt32(tmpbyte[23]).ToString("X2");
                                Read_User_Checksum = Read_User_Checksum + Convert.ToInt32(tmpbyte[24]).ToString("X2");
                                Read_Default_Checksum = "";
                                Read_Default_Checksum = Read_Default_Checksum + Convert.ToInt32(tmpbyte[25]).ToString("X2");
                                Read_Default_Checksum = Read_Default_Checksum + Convert.ToInt32(tmpbyte[26]).ToString("X2");
                                Hardware_Ver = tmpbyte[27];
                                AntiPull = tmpbyte[28]; //93/103专用，负责区分96系列板子 1=2020,2=0060
                                if (Read_Firmware_Ver[0] == 'G')  //VR1V EVIV
                                {
                                    Printer_Name = 0;
                                    if (Read_Firmware_Ver[4] == 'V')
                                    {
                                        if (AntiPull == 1) Machine_Ver = 5;     // (VR1)
                                        else Machine_Ver = 6;   // (VR1-8)
                                    }
                                    else if (Read_Firmware_Ver[4] == 'E')
                                    {
                                        if (AntiPull == 1) Machine_Ver = 7;      // (EVI)
                                        else Machine_Ver = 8;   // (VR1-8)
                                    }
                                    else
                                    {
                                        switch (Hardware_Ver)
                                        {
                                            case 0:
                                                Machine_Ver = 1;    // (2000...)
                                                break;
                                            case 1:
                                                Machine_Ver = 2;    // (2012C0...)
                                                break;
                                            case 2:
                                                Machine_Ver = 3;    // (2012D0...)
                                                break;
                                            case 3:
                                                Machine_Ver = 4;    // (2012E0...)
                                                break;
                                        }
                                    }
                                }
                                else//1V
                                {
                                    Printer_Name = 1;
                                    if (Read_Firmware_Ver[3] == 'V' && Read_Firmware_Ver[4] == '#')
                                    {
                                        if (AntiPull == 1) Machine_Ver = 5;     // (VR1)
                                        else Machine_Ver = 6;   // (VR1-8)
                                    }
                                    else if (Read_Firmware_Ver[3] == 'V' && Read_Firmware_Ver[4] == 'E')
                                    {
                                        if (AntiPull == 1) Machine_Ver = 7;      // (EVI)
                                        else Machine_Ver = 8;   // (VR1-8)
                                    }
                                    else if (Read_Firmware_Ver[3] == 'V' && Read_Firmware_Ver[4] == 'R')
                                    {   //通过antipull为1 & 2来区分93其他系列/GP93
                                        if (AntiPull == 1) Machine_Ver = 5;     // (93等)
                                        else Machine_Ver = 9;                   // (GP93)
                                    }
                                    else
                                    {
                                        switch (Hardware_Ver)
                                        {
                                            case 0:
                                                Machine_Ver = 1;    // (2000...)
                                                break;
                                            case 1:
                                                Machine_Ver = 2;    // (2012C0...)
                                                break;
                                            case 2:
                                                Machine_Ver = 3;    // (2012D0...)
                                                break;
                                            case 3:
                                                Machine_Ver = 4;    // (2012E0...)
                                                break;
                                        }
                                    }
                                }

                                // check firmware Version install ICT test items //93, VR1, GP93
                                if (Machine_Ver == 5 || Machine_Ver == 6 || Machine_Ver == 9)
                                {
                                    if (Judge_Ver_Is_New(SP1V_NewFW_1th, Read_Firmware_Ver, Machine_Ver) == Judge_Ver.Old)
                                        Support_NewFunction = Support_F.Old;
                                    else
                                    {
                                        if (Judge_Ver_Is_New(SP1V_NewFW_2th, Read_Firmware_Ver, Machine_Ver) == Judge_Ver.Old)
                                            Support_NewFunction = Support_F.New_Fun_1th;
                                        else Support_NewFunction = Support_F.New_Fun_2th;
                                    }
                                }
                                else if (Machine_Ver == 7 || Machine_Ver == 8) // GPE
                                {
                                    if (Judge_Ver_Is_New(GP58VE_NewFW_1th, Read_Firmware_Ver, Machine_Ver) == Judge_Ver.Old)
                                        Support_NewFunction = Support_F.Old;
                                    else  Support_NewFunction = Support_F.New_Fun_1th;
                                }
                                else if ((Machine_Ver >= 1) && (Machine_Ver <= 4))
                                {
                                    if (Judge_Ver_Is_New(SP1BNx_NewFW_1th, Read_Firmware_Ver, Machine_Ver) == Judge_Ver.Old)
                                        Support_NewFunction = Support_F.Old;
                                    else
                                        Support_NewFunction = Support_F.New_Fun_1th;
                                }
                             

                                //94/103 or 93 (VER V EXA)
                                if (Support_NewFunction == Support_F.New_Fun_2th && Machine_Ver == 5)
                                {
                                    if (TestMode_ini == "ict_factory")
                                    {
                                        if (Machine_Select_Combo == 10 || Machine_Select_Combo == 11)
                                            Test_Step = 3;
                                        else if (Machine_Select_Combo == 5)    // 94/103
                                            Test_Step = 2;
                                        else
                                            Test_Step = 4;

                                    }
                                    else
                                    {
                                        // 94/103
                                        Test_Step = 4;
                                    }
                                    Command_Step = 0;
                                }
                                else
                                {
                                    if ((SelectTest[0] == true && TestMode_ini == "guest_mode") || TestMode_ini == "ict_factory")
                                    {
                                        if (Machine_Ver == 2 || Machine_Ver == 3 || Machine_Ver == 4 || Machine_Ver == 1 ||
                                            Machine_Ver == 5 || Machine_Ver == 6 || Machine_Ver == 7 || Machine_Ver == 8 || Machine_Ver == 9)
                                        {
                                            Test_Step = 5;
                                            Command_Step = 0;
                                        }
                                        else
                                        {
                                            Command_Step = 0;
                                            Test_Step = 7;
                                            DipSwitch_Step = 0;
                                        }
                                    }
                                    else
                                    {
                                        Command_Step = 0;
                                        Test_Step = 7;
                                        DipSwitch_Step = 0;
                                    }
                                }
                                break;
                        }
                        break;
                    case 2: // Clear SP1 Machine Type
                        switch (Command_Step)
                        {
                            case 0:
                                Clear_SP1_Machine_Type();
                                WaitRespondFlag();
                                break;
                            case 1:
                                if (retry_cnt > 10)
                                {
                                    TimeOutMessage();
                                }
                                else if (timer1_cnt > 3)
                                {
                                    timer1_cnt = 0;
                                    retry_cnt++;
                                    Clear_SP1_Machine_Type();
                                    break;
                                }
                                else if (Respond_Finish == false)
                                {
                                    break;
                                }
                                Command_Step = 0;
                                Test_Step = 4;
                                break;
                        }
                        break;
                    case 3: // Write SP1 Machine Type
                        switch (Command_Step)
                        {
                            case 0:
                                if (Machine_Select_Combo == 10 || Machine_Select_Combo == 11)
                                {
                                    if (Machine_Select_Combo == 10) Write_SP1_Machine_Type(SP1_VL_Machine_Code);
                                    else Write_SP1_Machine_Type(SP1_VLS_Machine_Code);
                                    WaitRespondFlag();
                                }
                                else
                                {
                                    Command_Step = 0;
                                    Test_Step = 4;
                                }
                                break;
                            case 1:
                                if (retry_cnt > 10)
                                {
                                    TimeOutMessage();
                                }
                                else if (timer1_cnt > 3)
                                {
                                    timer1_cnt = 0;
                                    retry_cnt++;
                                    if (Machine_Select_Combo == 10) Write_SP1_Machine_Type(SP1_VL_Machine_Code);
                                    else Write_SP1_Machine_Type(SP1_VLS_Machine_Code);
                                    break;
                                }
                                else if (Respond_Finish == false)
                                {
                                    break;
                                }
                                Command_Step = 0;
                                Test_Step = 4;
                                break;
                        }
                        break;
                    case 4: // Read SP1 Machine Type
                        switch (Command_Step)
                        {
                            case 0:
                                Read_SP1_Machine_Type();
                                WaitRespondFlag();
                                break;
                            case 1:
                                if (retry_cnt > 10)
                                {
                                    TimeOutMessage();
                                }
                                else if (timer1_cnt > 3)
                                {
                                    timer1_cnt = 0;
                                    retry_cnt++;
                                    Read_SP1_Machine_Type();
                                    break;
                                }
                                else if (Respond_Finish == false)
                                {
                                    break;
                                }
                                Read_SP1_V_Machine_Code = "";
                                for (byte x = 3; x < 8; x++)
                                {
                                    Read_SP1_V_Machine_Code = Read_SP1_V_Machine_Code + (char)tmpbyte[x];
                                }
                                if (Read_SP1_V_Machine_Code == SP1_VL_Machine_Code)
                                {
                                    Machine_Ver = 10;
                                }
                                else if (Read_SP1_V_Machine_Code == SP1_VLS_Machine_Code)
                                {
                                    Machine_Ver = 11;
                                }
                                if ((SelectTest[0] == true && TestMode_ini == "guest_mode") ||
                                    TestMode_ini == "ict_factory")
                                {
                                    if (Machine_Ver == 5 || Machine_Ver == 6 || Machine_Ver == 10 || Machine_Ver == 11)
                                    {
                                        Test_Step = 5;
                                        Command_Step = 0;
                                    }
                                    else
                                    {
                                        Command_Step = 0;
                                        Test_Step = 7;
                                        DipSwitch_Step = 0;
                                    }
                                }
                                else
                                {
                                    Command_Step = 0;
                                    Test_Step = 7;
                                    DipSwitch_Step = 0;
                                }
                                break;
                        }
                        break;
                    case 5: // Get Bios Version
                        switch (Command_Step)
                        {
                            case 0:
                                Ask_Boot_Ver();
                                WaitRespondFlag();
                                break;
                            case 1:
                                if (retry_cnt > 10)
                                {
                                    TimeOutMessage();
                                }
                                else if (timer1_cnt > 3)
                                {
                                    timer1_cnt = 0;
                                    retry_cnt++;
                                    Ask_Boot_Ver();
                                    break;
                                }
                                else if (Respond_Finish == false)
                                {
                                    break;
                                }
                                Read_Boot1_Ver = "";
                                for (byte x = 3; x < 16; x++)
                                {
                                    Read_Boot1_Ver = Read_Boot1_Ver + (char)tmpbyte[x];//"BOOT1 VER... "
                                }
                                Read_Boot1_Checksum = "";
                                Read_Boot1_Checksum = Read_Boot1_Checksum + Convert.ToInt32(tmpbyte[17]).ToString("X2");
                                Read_Boot1_Checksum = Read_Boot1_Checksum + Convert.ToInt32(tmpbyte[16]).ToString("X2");
                                Read_Boot2_Ver = "";
                                for (byte x = 18; x < 27; x++)
                                {
                                    Read_Boot2_Ver = Read_Boot2_Ver + (char)tmpbyte[x];//"BOOT2 VER... "
                                }
                                Read_Boot2_Checksum = "";
                                Read_Boot2_Checksum = Read_Boot2_Checksum + Convert.ToInt32(tmpbyte[28]).ToString("X2");
                                Read_Boot2_Checksum = Read_Boot2_Checksum + Convert.ToInt32(tmpbyte[27]).ToString("X2");
                                this.Invoke(new MyInvoke(Boot_Version), new object[] { "finished" });
                                this.Invoke(new MyInvoke(Show_Version), new object[] { "finished" });
                                // next step
                                if (TestMode_ini == "ict_factory" || (TestMode_ini == "guest_mode" && Support_NewFunction == Support_F.Old))
                                {
                                    Command_Step = 0;
                                    Test_Step = 7;
                                    DipSwitch_Step = 0;
                                }
                                else
                                {
                                    Command_Step = 0;
                                    Test_Step = 6;
                                }
                                break;
                        }
                        break;
                    case 6: // set initial code
                        switch (Command_Step)
                        {
                            case 0:
                                Read_InitialCode();
                                this.Invoke(new MyInvoke(Show_Read_InitialCode), new object[] { "testing" });
                                WaitRespondFlag();
                                break;
                            case 1:
                                if (retry_cnt > 10)
                                {
                                    TimeOutMessage();
                                }
                                else if (timer1_cnt > 3)
                                {
                                    timer1_cnt = 0;
                                    retry_cnt++;
                                    Read_InitialCode();
                                    break;
                                }
                                else if (Respond_Finish == false)
                                {
                                    break;
                                }
                                if (tmpbyte[3] == 10) //0x0A:ready //user already test,flash not clear
                                {
                                    this.Invoke(new MyInvoke(Show_Read_InitialCode), new object[] { "finished" });
                                }
                                else
                                {
                                    this.Invoke(new MyInvoke(Show_Read_InitialCode), new object[] { "error" });
                                }
                                Command_Step = 0;
                                Test_Step = 7;
                                DipSwitch_Step = 0;
                                break;
                        }
                        break;
                    case 7: // DIP Switch test
                        if (SelectTest[1] == false && TestMode_ini == "guest_mode")
                        {
                            Command_Step = 0;
                            Test_Step = 8;
                            Button_Step = 0;
                        }
                        else
                        {
                            switch (Command_Step)
                            {
                                case 0:
                                    switch (DipSwitch_Step)
                                    {
                                        case 0:
                                        case 1:
                                        case 2:
                                        case 3:
                                        case 4:
                                        case 5:
                                        case 6:
                                        case 7:
                                        case 8:
                                            Ask_Input_Status();
                                            this.Invoke(new MyInvoke(Show_Dip_Switch), new object[] { "testing" });
                                            WaitRespondFlag();
                                            break;
                                    }
                                    break;
                                case 1:
                                    if (timer1_cnt > 2)
                                    {
                                        timer1_cnt = 0;
                                        Ask_Input_Status();
                                        break;
                                    }
                                    else if (Skip == true)
                                    {
                                        Skip = false;
                                        this.Invoke(new MyInvoke(Show_Dip_Switch), new object[] { "warning" });
                                        if (DipSwitch_Step == 8)
                                        {
                                            Warning_cnt++;
                                            Command_Step = 0;
                                            Test_Step = 8;
                                            Button_Step = 0;
                                        }
                                        else
                                        {
                                            if (DipSwitch_Step == 3 && (Machine_Ver == 5 || Machine_Ver == 6 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 9))
                                            {
                                                Warning_cnt++;
                                                Command_Step = 0;
                                                DipSwitch_Step = 8;
                                            }
                                            else
                                            {
                                                Warning_cnt++;
                                                Command_Step = 0;
                                                DipSwitch_Step++;
                                            }
                                        }
                                        break;
                                    }
                                    else if (Respond_Finish == false)
                                    {
                                        break;
                                    }
                                    switch (DipSwitch_Step)
                                    {
                                        case 0:
                                            if ((((tmpbyte[3] & 0x7F) == 0x7F) && ((Machine_Ver >= 1) && (Machine_Ver <= 4) || (Machine_Ver == 7) || (Machine_Ver == 8) || (Machine_Ver == 0))) //machine id=127 and version <=
                                                ||
                                               (((tmpbyte[3] & 0x07) == 0x07) && ((Machine_Ver == 5) || (Machine_Ver == 10) ||
                                                (Machine_Ver == 11) || (Machine_Ver == 6) || Machine_Ver == 9)))
                                            {
                                                this.Invoke(new MyInvoke(Show_Dip_Switch), new object[] { "finished" });
                                                DipSwitch_Step = 1;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 1:
                                            if ((((tmpbyte[3] & 0x7F) == 0x7E) && ((Machine_Ver == 1) || (Machine_Ver == 2) || (Machine_Ver == 3) || (Machine_Ver == 4) ||
                                                  (Machine_Ver == 7) || (Machine_Ver == 8) || (Machine_Ver == 0))) ||
                                              (((tmpbyte[3] & 0x07) == 0x06) && ((Machine_Ver == 5) || (Machine_Ver == 10) || (Machine_Ver == 11) || (Machine_Ver == 6) || 
                                              Machine_Ver == 9))
                                                )
                                            {
                                                this.Invoke(new MyInvoke(Show_Dip_Switch), new object[] { "finished" });
                                                DipSwitch_Step = 2;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 2:
                                            if ((((tmpbyte[3] & 0x7F) == 0x7D) && ((Machine_Ver == 1) || (Machine_Ver == 2) || (Machine_Ver == 3) || (Machine_Ver == 4) ||
                                                  (Machine_Ver == 7) || (Machine_Ver == 8) || (Machine_Ver == 0))) ||
                                              (((tmpbyte[3] & 0x07) == 0x05) && ((Machine_Ver == 5) || (Machine_Ver == 10) || (Machine_Ver == 11) || (Machine_Ver == 6) || Machine_Ver == 9))
                                               )
                                            {
                                                this.Invoke(new MyInvoke(Show_Dip_Switch), new object[] { "finished" });
                                                DipSwitch_Step = 3;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 3:
                                            if ((((tmpbyte[3] & 0x7F) == 0x7B) && ((Machine_Ver == 1) || (Machine_Ver == 2) || (Machine_Ver == 3) || (Machine_Ver == 4) ||
                                                  (Machine_Ver == 7) || (Machine_Ver == 8) || (Machine_Ver == 0))) ||
                                              (((tmpbyte[3] & 0x07) == 0x03) && ((Machine_Ver == 5) || (Machine_Ver == 10) || (Machine_Ver == 11) || (Machine_Ver == 6) || Machine_Ver == 9))
                                               )
                                            {
                                                this.Invoke(new MyInvoke(Show_Dip_Switch), new object[] { "finished" });
                                                if (Machine_Ver == 5 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 6 || Machine_Ver == 9)
                                                    DipSwitch_Step = 8;
                                                else
                                                    DipSwitch_Step = 4;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 4:
                                            if (((tmpbyte[3] & 0x7F) == 0x77))
                                            {
                                                this.Invoke(new MyInvoke(Show_Dip_Switch), new object[] { "finished" });
                                                DipSwitch_Step = 5;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 5:
                                            if (((tmpbyte[3] & 0x7F) == 0x6F))
                                            {
                                                this.Invoke(new MyInvoke(Show_Dip_Switch), new object[] { "finished" });
                                                DipSwitch_Step = 6;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 6:
                                            if (((tmpbyte[3] & 0x7F) == 0x5F))
                                            {
                                                this.Invoke(new MyInvoke(Show_Dip_Switch), new object[] { "finished" });
                                                DipSwitch_Step = 7;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 7:
                                            if (((tmpbyte[3] & 0x7F) == 0x3F))
                                            {
                                                this.Invoke(new MyInvoke(Show_Dip_Switch), new object[] { "finished" });
                                                DipSwitch_Step = 8;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 8:
                                            if ((((tmpbyte[3] & 0x7F) == 0x7F) && ((Machine_Ver == 1) || (Machine_Ver == 2) || (Machine_Ver == 3) || (Machine_Ver == 4) ||
                                                  (Machine_Ver == 7) || (Machine_Ver == 8) || (Machine_Ver == 0))) ||
                                              (((tmpbyte[3] & 0x07) == 0x07) && ((Machine_Ver == 5) || (Machine_Ver == 10) || (Machine_Ver == 11) || (Machine_Ver == 6) || Machine_Ver == 9))
                                               )
                                            {
                                                this.Invoke(new MyInvoke(Show_Dip_Switch), new object[] { "finished" });
                                                DipSwitch_Step = 1;
                                                Command_Step = 0;
                                                OK_cnt++;
                                                Test_Step = 8;
                                                Button_Step = 0;
                                            }
                                            break;
                                    }
                                    break;
                            }
                        }
						
                        break;
                    case 8: // button test
                        if (SelectTest[2] == false && TestMode_ini == "guest_mode")
                        {
                            Command_Step = 0;
                            Test_Step = 9;
                            Sensor_Step = 0;
                        }
                        else
                        {
                            switch (Command_Step)
                            {
                                case 0:
                                    switch (Button_Step)
                                    {
                                        case 0:
                                        case 1:
                                        case 2:
                                        case 3:
                                        case 4:
                                        case 5:
                                            Ask_Input_Status();
                                            this.Invoke(new MyInvoke(Show_Button), new object[] { "testing" });
                                            WaitRespondFlag();
                                            break;
                                    }
                                    break;
                                case 1:
                                    if (timer1_cnt > 2)
                                    {
                                        timer1_cnt = 0;
                                        Ask_Input_Status();
                                        break;
                                    }
                                    else if (Skip == true)
                                    {
                                        Skip = false;
                                        this.Invoke(new MyInvoke(Show_Button), new object[] { "warning" });
                                        if (
                                            (Button_Step == 4) ||
                                            ((Button_Step == 2) && (Machine_Ver == 5 || Machine_Ver == 10 || Machine_Ver == 6 || Machine_Ver == 9)) ||
                                            ((Button_Step == 1) && (Machine_Ver == 9 || Machine_Ver == 11))
                                           )
                                        {
                                            Warning_cnt++;
                                            Command_Step = 0;
                                            Test_Step = 9;
                                            Sensor_Step = 0;
                                        }
                                        else
                                        {
                                            Warning_cnt++;
                                            Command_Step = 0;
                                            Button_Step++;
                                        }
                                        break;
                                    }
                                    else if (Respond_Finish == false)
                                    {
                                        break;
                                    }
                                    switch (Button_Step)
                                    {
                                        case 0:
                                            if ((((tmpbyte[4] & 0x7C) == 0x04) && ((Machine_Ver >= 1) && (Machine_Ver <= 4) || (Machine_Ver == 7) || (Machine_Ver == 8) || (Machine_Ver == 0))) //machine id=127 and version <=
                                                ||
                                               (((tmpbyte[4] & 0x1C) == 0x04) && ((Machine_Ver == 5) || (Machine_Ver == 10) || (Machine_Ver == 11) || (Machine_Ver == 6) || Machine_Ver == 9)))
                                            {
                                                this.Invoke(new MyInvoke(Show_Button), new object[] { "finished" });
                                                Button_Step = 1;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 1:
                                            if ((((tmpbyte[4] & 0x7C) == 0x08) && ((Machine_Ver == 1) || (Machine_Ver == 2) || (Machine_Ver == 3) || (Machine_Ver == 4) ||
                                                  (Machine_Ver == 7) || (Machine_Ver == 8) || (Machine_Ver == 0))) ||
                                              (((tmpbyte[4] & 0x1C) == 0x08) && ((Machine_Ver == 5) || (Machine_Ver == 10) || (Machine_Ver == 11) || (Machine_Ver == 6) || Machine_Ver == 9))
                                                )
                                            {
                                                this.Invoke(new MyInvoke(Show_Button), new object[] { "finished" });
                                                if (Machine_Ver == 9 || Machine_Ver == 11)
                                                {
                                                    Test_Step = 9;
                                                    Sensor_Step = 0;
                                                }
                                                else
                                                {
                                                    Button_Step = 2;
                                                }
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 2:
                                            if ((((tmpbyte[4] & 0x7C) == 0x10) && ((Machine_Ver == 1) || (Machine_Ver == 2) || (Machine_Ver == 3) || (Machine_Ver == 4) ||
                                                  (Machine_Ver == 7) || (Machine_Ver == 8) || (Machine_Ver == 0))) ||
                                              (((tmpbyte[4] & 0x1C) == 0x10) && ((Machine_Ver == 5) || (Machine_Ver == 10) || (Machine_Ver == 11) || (Machine_Ver == 6)))
                                               )
                                            {
                                                this.Invoke(new MyInvoke(Show_Button), new object[] { "finished" });
                                                if (Machine_Ver == 5 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 6 || Machine_Ver == 9)
                                                {
                                                    Test_Step = 9;
                                                    Sensor_Step = 0;
                                                }
                                                else
                                                {
                                                    Button_Step = 3;
                                                }
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 3:
                                            if (((tmpbyte[4] & 0x7C) == 0x20))
                                            {
                                                this.Invoke(new MyInvoke(Show_Button), new object[] { "finished" });
                                                Button_Step = 4;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 4:
                                            if (((tmpbyte[4] & 0x7C) == 0x40))
                                            {
                                                this.Invoke(new MyInvoke(Show_Button), new object[] { "finished" });
                                                Button_Step = 0;
                                                Command_Step = 0;
                                                OK_cnt++;
                                                Test_Step = 9;
                                                Sensor_Step = 0;
                                            }
                                            break;
                                        case 5:
                                            if (((tmpbyte[5] & 0x01) == 0x01))
                                            {
                                                this.Invoke(new MyInvoke(Show_Button), new object[] { "finished" });
                                                Button_Step = 0;
                                                Command_Step = 0;
                                                OK_cnt++;
                                                Test_Step = 9;
                                                Sensor_Step = 0;
                                            }
                                            break;
                                    }
                                    break;
                            }
                        }
                        break;
                    case 9: // sensor test
                        if (SelectTest[3] == false && TestMode_ini == "guest_mode")
                        {
                            Command_Step = 0;
                            Test_Step = 10;
                            LED_Step = 0;
                        }
                        else
                        {
                            switch (Command_Step)
                            {
                                case 0:
                                    switch (Sensor_Step)
                                    {
                                        case 0:
                                        case 1:
                                        case 2:
                                        case 3:
                                        case 4:
                                        case 5:
                                        case 6:
                                        case 7:
                                            Ask_Input_Status();
                                            this.Invoke(new MyInvoke(Show_Sensor), new object[] { "testing" });
                                            WaitRespondFlag();
                                            break;
                                    }
                                    break;
                                case 1:
                                    if (timer1_cnt > 2)
                                    {
                                        timer1_cnt = 0;
                                        Ask_Input_Status();
                                        break;
                                    }
                                    else if (Skip == true)
                                    {
                                        Skip = false;
                                        this.Invoke(new MyInvoke(Show_Sensor), new object[] { "warning" });
                                        if (Machine_Ver == 3 && Sensor_Step == 7 || //85
                                           Machine_Ver == 3 && Sensor_Step == 5 && Support_NewFunction == Support_F.Old ||
                                           Machine_Ver != 3 && Sensor_Step == 5 ||
                                           (Machine_Ver == 5 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 6 || Machine_Ver == 7 || Machine_Ver == 8 || Machine_Ver == 9) && Sensor_Step == 3
                                           )
                                        {
                                            Warning_cnt++;
                                            Command_Step = 0;
                                            Test_Step = 10;
                                            LED_Step = 0;
                                        }
                                        else
                                        {
                                            Warning_cnt++;
                                            Command_Step = 0;
                                            Sensor_Step++;
                                        }
                                        break;
                                    }
                                    else if (Respond_Finish == false)
                                    {
                                        break;
                                    }
                                    switch (Sensor_Step)
                                    {
                                        case 0:
                                            if (((tmpbyte[3] & 0x80) == 0x00))  //sensor 7: T/B interlock signal         //C4:open//A4:close
                                            {
                                                this.Invoke(new MyInvoke(Show_Sensor), new object[] { "finished" });
                                                Sensor_Step = 1;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 1:
                                            if (((tmpbyte[3] & 0x80) == 0x80))
                                            {
                                                this.Invoke(new MyInvoke(Show_Sensor), new object[] { "finished" });
                                                Sensor_Step = 2;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 2:
                                            if (((tmpbyte[4] & 0x02) == 0x00))   //sensor 8: cutter interlock signal          //B6:open//B4:close
                                            {
                                                this.Invoke(new MyInvoke(Show_Sensor), new object[] { "finished" });
                                                Sensor_Step = 3;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 3:
                                            if (((tmpbyte[4] & 0x02) == 0x02))
                                            {
                                                this.Invoke(new MyInvoke(Show_Sensor), new object[] { "finished" });
                                                if (Machine_Ver == 5 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 6 || Machine_Ver == 7 || Machine_Ver == 8 || Machine_Ver == 9)
                                                {
                                                    Test_Step = 10;  //计重测试略过  他们也没有 重压感测
                                                    LED_Step = 0;

                                                }
                                                else Sensor_Step = 4;
 
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 4:  // skip when VR1-8, VL-8, VRE
                                            if (((tmpbyte[4] & 0x01) == 0x00))     //sensor 9 :head open sensor//ready=0x60//61:paper out//63:cover open     //81:lower limit ready    //60:always 
                                            {
                                                this.Invoke(new MyInvoke(Show_Sensor), new object[] { "finished" });
                                                Sensor_Step = 5;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 5: // skip when VR1-8, VL-8, VRE
                                            if (((tmpbyte[4] & 0x01) == 0x01))
                                            {
                                                this.Invoke(new MyInvoke(Show_Sensor), new object[] { "finished" });
                                                Sensor_Step = 5;
                                                Command_Step = 0;
                                                OK_cnt++;
                                                if (Machine_Ver == 3 && Support_NewFunction != Support_F.Old)
                                                {
                                                    Sensor_Step = 6;
                                                }
                                                else
                                                {
                                                    Test_Step = 10;
                                                    LED_Step = 0;
                                                }
                                            }
                                            break;
                                        case 6:
                                            if (((tmpbyte[5] & 0x01) == 0x01))    //sensor 10
                                            {
                                                this.Invoke(new MyInvoke(Show_Sensor), new object[] { "finished" });
                                                Sensor_Step = 7;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 7:
                                            if (((tmpbyte[5] & 0x01) == 0x00))
                                            {
                                                this.Invoke(new MyInvoke(Show_Sensor), new object[] { "finished" });
                                                Sensor_Step = 7;
                                                Command_Step = 0;
                                                OK_cnt++;
                                                Test_Step = 10;
                                                LED_Step = 0;
                                            }
                                            break;
                                    }
                                    break;
                            }
                        }
                        break;
                    case 10: // LED test
                        if (SelectTest[4] == false && TestMode_ini == "guest_mode")
                        {
                            Command_Step = 0;
                            Test_Step = 11;
                            AD_Step = 0;
                        }
                        else
                        {
                            switch (Command_Step)
                            {
                                case 0:
                                    switch (LED_Step)
                                    {
                                        case 0:
                                            Control_Output_Status(3, 0);//LED2 control - ready light yellow
                                            break;
                                        case 1:
                                            Control_Output_Status(2, 0);
                                            break;
                                        case 2:
                                            Control_Output_Status(0, 1);//LED1-P Printable Command Execution
                                            break;
                                        case 3:
                                            Control_Output_Status(0, 0);//off
                                            break;
                                        case 4:
                                            Control_Output_Status(1, 1);//LED2-G Cover Open/Lower Limit
                                            break;
                                        case 5:
                                            Control_Output_Status(1, 0);//off
                                            break;
                                        case 6:
                                            Control_Output_Status(2, 1);//LED3-R Paper Out
                                            break;
                                        case 7:
                                            Control_Output_Status(2, 0);
                                            break;
                                        case 8:
                                            Control_Output_Status(3, 1);
                                            break;
                                        case 9:
                                            Control_Output_Status(3, 0);
                                            break;
                                        case 10:
                                            Control_Output_Status(4, 1);//LED2-G Cover Open/Lower Limit
                                            break;
                                        case 11:
                                            Control_Output_Status(4, 0);//off
                                            break;
                                    }
                                    WaitRespondFlag();
                                    break;
                                case 1:
                                    if (retry_cnt > 10)
                                    {
                                        TimeOutMessage();
                                    }
                                    else if (timer1_cnt > 5)
                                    {
                                        Command_Step = 0;
                                        retry_cnt++;
                                        break;
                                    }
                                    else if ((Respond_Finish == false) || (tmpbyte[3] != 170))
                                    {
                                        break;
                                    }
                                    if (LED_Step == 0)
                                    {
                                        Command_Step = 0;
                                        LED_Step = 1;
                                    }
                                    else if (LED_Step == 1)
                                    {
                                        if (Machine_Ver == 5 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 6 || Machine_Ver == 9)
                                        {// VR1 don't have screen
                                            Command_Step = 0;
                                            LED_Step = 6;   // next time
                                        }
                                        else
                                        {
                                            Command_Step = 0;
                                            LED_Step = 2;
                                        }

                                    }
                                    else
                                    {
                                        YesNo = DialogResult.None;
                                        this.Invoke(new MyInvoke(Show_LED), new object[] { "testing" });
                                        timer1_cnt = 0;
                                        Command_Step = 2;
                                    }
                                    break;
                                case 2:
                                    if (YesNo == DialogResult.None)
                                    {
                                        break;
                                    }
                                    if (YesNo == DialogResult.Yes)
                                    {
                                        this.Invoke(new MyInvoke(Show_LED), new object[] { "finished" });
                                        OK_cnt++;
                                    }
                                    else if (YesNo == DialogResult.No)
                                    {
                                        this.Invoke(new MyInvoke(Show_LED), new object[] { "error" });
                                        Error_cnt++;
                                    }
                                    else
                                    {
                                        this.Invoke(new MyInvoke(Show_LED), new object[] { "warning" });
                                        Warning_cnt++;
                                    }
                                    switch (LED_Step)
                                    {
                                        case 2: LED_Step = 3; break;
                                        case 3: LED_Step = 4; break;
                                        case 4: LED_Step = 5; break;
                                        case 5: LED_Step = 6; break;
                                        case 6: LED_Step = 7; break;
                                        case 7: LED_Step = 8; break;
                                        case 8: LED_Step = 9; break;
                                        case 9:
                                            if (Machine_Ver == 5 || Machine_Ver == 10 || Machine_Ver == 6)
                                            {// VR1 don't have screen
                                                LED_Step = 10;   // next time
                                            }
                                            else
                                            {
                                                Command_Step = 0;
                                                Test_Step = 12; //skip  VT
                                                SD_Step = 0;
                                            }
                                            break;
                                        case 10: LED_Step = 11; break;
                                        case 11: Test_Step = 11; AD_Step = 0; break;
                                    }
                                    Command_Step = 0;
                                    break;
                            }
                        }
                        break;
                    case 11: // A/D test
                        if ((SelectTest[5] == false && TestMode_ini == "guest_mode") || 
                            Machine_Ver == 5 || Machine_Ver == 10 || Machine_Ver == 6 || Machine_Ver == 9
                           )
                        {
                            Command_Step = 0;
                            Test_Step = 12;
                            SD_Step = 0;
                        }
                        else
                        {
                            switch (Command_Step)
                            {
                                case 0:
                                    switch (AD_Step)
                                    {
                                        case 1:
                                            break;
                                        case 0:
                                            Ask_Button_AD_Value();
                                            this.Invoke(new MyInvoke3(Show_AD_Value), new object[] { "testing", 0, 0 });
                                            WaitRespondFlag();
                                            break;
                                    }
                                    break;
                                case 1:
                                    if (retry_cnt > 10)
                                    {
                                        TimeOutMessage();
                                    }
                                    else if (timer1_cnt > 3)
                                    {
                                        timer1_cnt = 0;
                                        retry_cnt++;
                                        if (AD_Step == 0)
                                            Ask_Button_AD_Value();
                                        break;
                                    }
                                    else if (Respond_Finish == false)
                                    {
                                        break;
                                    }
                                    switch (AD_Step)
                                    {
                                        case 1:
                                            break;
                                        case 0:
                                            if ((tmpbyte[3] - tmpbyte[4]) < 50)
                                            {
                                                this.Invoke(new MyInvoke3(Show_AD_Value), new object[] { "finished", tmpbyte[3], tmpbyte[4] });
                                                OK_cnt++;
                                            }
                                            else
                                            {
                                                this.Invoke(new MyInvoke3(Show_AD_Value), new object[] { "error", tmpbyte[3], tmpbyte[4] });
                                                Error_cnt++;
                                            }
                                            Command_Step = 0;
                                            Test_Step = 12;
                                            SD_Step = 0;
                                            break;
                                    }
                                    break;
                            }
                        }
                        break;
                    case 12: // SD Card test
                        if (SelectTest[6] == false && TestMode_ini == "guest_mode")
                        {
                            Command_Step = 0;
                            Test_Step = 13;
                            RTC_Step = 0;
                        }
                        else
                        {
                            switch (Command_Step)
                            {
                                case 0:
                                    switch (SD_Step)
                                    {
                                        case 0:
                                            Ask_Input_Status();
                                            this.Invoke(new MyInvoke(Show_SD_Card), new object[] { "testing" });
                                            WaitRespondFlag();
                                            break;
                                        case 1:
                                            Ask_SDCard_Format();
                                            this.Invoke(new MyInvoke(Show_SD_Card), new object[] { "testing" });
                                            WaitRespondFlag();
                                            break;
                                    }
                                    break;
                                case 1:
                                    if (retry_cnt > 10)
                                    {
                                        TimeOutMessage();
                                    }
                                    else if (timer1_cnt > 10)
                                    {
                                        timer1_cnt = 0;
                                        retry_cnt++;
                                        if (SD_Step == 0)
                                            Ask_Input_Status();
                                        else if (SD_Step == 1)
                                            Ask_SDCard_Format();
                                        break;
                                    }
                                    else if (Respond_Finish == false)
                                    {
                                        break;
                                    }
                                    switch (SD_Step)
                                    {
                                        case 0:
                                            if ((tmpbyte[3] & 0x80) == 0x80)  //bit7 SD card plugin
                                            {
                                                this.Invoke(new MyInvoke(Show_SD_Card), new object[] { "finished" });
                                                SD_Step = 1;
                                                Command_Step = 0;
                                                OK_cnt++;
                                            }
                                            break;
                                        case 1:
                                            if (tmpbyte[3] == 1)
                                            {
                                                this.Invoke(new MyInvoke(Show_SD_Card), new object[] { "finished" });
                                                OK_cnt++;
                                            }
                                            else
                                            {
                                                this.Invoke(new MyInvoke(Show_SD_Card), new object[] { "error" });
                                                Error_cnt++;
                                            }
                                            SD_Step = 0;
                                            Command_Step = 0;
                                            Test_Step = 13;
                                            RTC_Step = 0;
                                            break;
                                    }
                                    break;
                            }
                        }
                        break;
                    case 13: // RTC test
                        if (SelectTest[7] == false && TestMode_ini == "guest_mode")
                        {
                            if (Machine_Ver == 2 || Machine_Ver == 3 || Machine_Ver == 4 || Machine_Ver == 1 ||
                                Machine_Ver == 5 || Machine_Ver == 6 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 7 || Machine_Ver == 8 || Machine_Ver == 9)
                            {
                                Test_Step = 14;
                                Command_Step = 3;
                            }
                            else
                            {
                                Test_Step = 17;
                                Command_Step = 0;
                                SerialNum_Step = 1;
                            }
                        }
                        else
                        {
                            if (TestMode_ini == "ict_factory")
                            {
                                if (No_Battery == true)
                                {
                                    Test_Step = 14;
                                    Command_Step = 3;
                                    break;
                                }
                            }
                            switch (Command_Step)
                            {
                                case 0:
                                    switch (RTC_Step)
                                    {
                                        case 0:
                                            Write_RTC();
                                            this.Invoke(new MyInvoke(Show_RTC), new object[] { "testing" });
                                            WaitRespondFlag();
                                            break;
                                        case 1:
                                            if (RTC_Cnt == 0)
                                            {
                                                Read_RTC();
                                                this.Invoke(new MyInvoke(Show_RTC), new object[] { "testing" });
                                                WaitRespondFlag();
                                            }
                                            break;
                                    }
                                    break;
                                case 1:
                                    switch (RTC_Step)
                                    {
                                        case 0:
                                            if (retry_cnt > 10)
                                            {
                                                TimeOutMessage();
                                            }
                                            else if (timer1_cnt > 5)
                                            {
                                                timer1_cnt = 0;
                                                retry_cnt++;
                                                Write_RTC();
                                                break;
                                            }
                                            else if ((Respond_Finish == false) || (tmpbyte[3] != 170))
                                            {
                                                break;
                                            }
                                            RTC_Step = 1;
                                            Command_Step = 0;
                                            timer1_RTC_cnt = 0;
                                            RTC_Cnt = 5;
                                            RTC_Test = true;
                                            this.Invoke(new MyInvoke(Show_RTC), new object[] { "5sec" });
                                            break;
                                        case 1:
                                            if (retry_cnt > 5)
                                            {
                                                TimeOutMessage();
                                            }
                                            else if (timer1_cnt > 5)
                                            {
                                                timer1_cnt = 0;
                                                retry_cnt++;
                                                Read_RTC();
                                                break;
                                            }
                                            else if (Respond_Finish == false)
                                            {
                                                break;
                                            }
                                            year = tmpbyte[3] + 2000;
                                            month = tmpbyte[4];
                                            day = tmpbyte[5];
                                            hour = tmpbyte[6];
                                            minute = tmpbyte[7];
                                            int second = tmpbyte[8];
                                            Current1 = new DateTime(PC_year + 2000, PC_month, PC_day, PC_hour, PC_minute, PC_second);
                                            // A clock that was never set, or a reply that never came, reads zero
                                            // bytes: no date, so the deviation is counted as an error.
                                            try { Current2 = new DateTime(year, month, day, hour, minute, second); }
                                            catch (ArgumentOutOfRangeException) { Current2 = DateTime.MinValue; }
                                            RTC_deviation = DateDiff(Current1, Current2);
                                            this.Invoke(new MyInvoke(Show_RTC), new object[] { "finished" });
                                            if (RTC_deviation >= 3 && RTC_deviation <= 7)
                                            {
                                                OK_cnt++;
                                            }
                                            else
                                            {
                                                Error_cnt++;
                                            }

                                            if (Machine_Ver == 2 || Machine_Ver == 3 || Machine_Ver == 4 || Machine_Ver == 1 ||
                                                Machine_Ver == 5 || Machine_Ver == 6 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 7 || Machine_Ver == 8 || Machine_Ver == 9)
                                            {
                                                Test_Step = 14;
                                                Command_Step = 3;
                                            }
                                            else
                                            {
                                                Test_Step = 17;
                                                Command_Step = 0;
                                                SerialNum_Step = 1;
                                            }
                                            break;
                                    }
                                    break;
                            }
                        }//end of sel TestItem
                        break;
                    case 14: // UART test
                        if (SelectTest[8] == false && TestMode_ini == "guest_mode")
                        {
                            Test_Step = 17;
                            Command_Step = 0;
                            SerialNum_Step = 1;
                        }
                        else
                        {
                            switch (Command_Step)
                            {
                                case 3:
                                    if (Machine_Ver == 5 || Machine_Ver == 6 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 9)
                                    { 
                                    }
                                    else
                                    {
                                        YesNo = DialogResult.None;
                                        this.Invoke(new MyInvoke2(Show_Uart), new object[] { "Fixture", null });
                                    }
                                    Command_Step = 0;
                                    break;
                                case 0:
                                    if (YesNo == DialogResult.None && (Machine_Ver == 2 || Machine_Ver == 3 || Machine_Ver == 4 || Machine_Ver == 7 || Machine_Ver == 8)) // wait dialog input YES or NO
                                    {
                                        break;
                                    }
                                    if (YesNo == DialogResult.Yes || Machine_Ver == 5 || Machine_Ver == 6 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 9)
                                    {
                                        Ask_UART_Status();
                                        this.Invoke(new MyInvoke2(Show_Uart), new object[] { "testing", null });
                                        WaitRespondFlag();
                                    }
                                    else
                                    {
                                        string input;
                                        if (YesNo == DialogResult.No)
                                            input = "error";
                                        else
                                            input = "warning";
										
                                        this.Invoke(new MyInvoke2(Show_Uart), new object[] { input, "uart1" });
                                        if (Machine_Ver == 5 || Machine_Ver == 6 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 9)
                                        {
                                            this.Invoke(new MyInvoke2(Show_Uart), new object[] { input, "uart6" });
                                        }
                                        else
                                        {
                                            this.Invoke(new MyInvoke2(Show_Uart), new object[] { input, "uart6" });
                                        }

                                        if (input == "error") Error_cnt += 2;
                                        else Warning_cnt += 2;

                                        Test_Step = 17;
                                        Command_Step = 0;
                                        SerialNum_Step = 1;
                                    }
                                    break;
                                case 1:
                                    if (retry_cnt > 10)
                                    {
                                        TimeOutMessage();
                                    }
                                    else if (timer1_cnt > 20)
                                    {
                                        timer1_cnt = 0;
                                        retry_cnt++;
                                        Ask_UART_Status();
                                        break;
                                    }
                                    else if (Respond_Finish == false)
                                    {
                                        break;
                                    }
                                    if (tmpbyte[3] == 1)
                                    {
                                        this.Invoke(new MyInvoke2(Show_Uart), new object[] { "finished", "uart1" });
                                        OK_cnt++;
                                    }
                                    else
                                    {
                                        this.Invoke(new MyInvoke2(Show_Uart), new object[] { "error", "uart1" });
                                        Error_cnt++;
                                    }
                                    if (tmpbyte[4] == 1)
                                    {
                                        if (Machine_Ver == 5 || Machine_Ver == 6 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 9)
                                        {
                                            this.Invoke(new MyInvoke2(Show_Uart), new object[] { "finished", "uart6" });
                                        }
                                        else
                                        {
                                            this.Invoke(new MyInvoke2(Show_Uart), new object[] { "finished", "uart6" });
                                        }
                                        OK_cnt++;
                                    }
                                    else
                                    {
                                        if (Machine_Ver == 5 || Machine_Ver == 6 || Machine_Ver == 10 || Machine_Ver == 11 || Machine_Ver == 9)
                                        {
                                            this.Invoke(new MyInvoke2(Show_Uart), new object[] { "error", "uart6" });
                                        }
                                        else
                                        {
                                            this.Invoke(new MyInvoke2(Show_Uart), new object[] { "error", "uart6" });
                                        }
                                        Error_cnt++;
                                    }
                                    Test_Step = 17;
                                    Command_Step = 0;
                                    SerialNum_Step = 1;
                                    break;
                            }
                        }
                        break;
                    case 17: // serial number test
                        if (TestMode_ini != "ict_factory" && ((SelectTest[9] == false && TestMode_ini == "guest_mode")))
                        {
                            Test_Step = 15;
                            Command_Step = 0;
                        }
                        else
                        {
                            switch (Command_Step)
                            {
                                case 0:
                                    switch (SerialNum_Step)
                                    {
                                        case 0:
                                            InputBox input_sn = new InputBox();
                                            DialogResult rtn = input_sn.ShowDialog();
                                            Serialnum_Write = "";
                                            if (rtn == DialogResult.OK)
                                            {
                                                Serialnum_Write = input_sn.GetMsg();
                                                Write_SerialNum(Serialnum_Write);
                                                WaitRespondFlag();
                                            }
                                            else if (input_sn.CancelMsg() == true)// user cancel this test and display fail
                                            {
                                                Warning_cnt++;
                                                Test_Step = 15;
                                                Command_Step = 0;
                                            }
                                            break;
                                        case 1:
                                            YesNo = DialogResult.None;
                                            this.Invoke(new MyInvoke2(Show_SerialNumber), new object[] { "testing", "" });
                                            Read_SerialNum();
                                            WaitRespondFlag();
                                            break;
                                    }
                                    break;
                                case 1:
                                    switch (SerialNum_Step)
                                    {
                                        case 0:
                                            if (retry_cnt > 10)
                                            {
                                                TimeOutMessage();
                                            }
                                            else if (timer1_cnt > 10)
                                            {
                                                timer1_cnt = 0;
                                                retry_cnt++;
                                                Write_SerialNum(Serialnum_Write);
                                                break;
                                            }
                                            else if ((Respond_Finish == false) || (tmpbyte[3] != 170))
                                            {
                                                break;
                                            }
                                            SerialNum_Step = 1;
                                            Command_Step = 0;
                                            break;
                                        case 1:
                                            if (retry_cnt > 10)
                                            {
                                                TimeOutMessage();
                                            }
                                            else if (timer1_cnt > 10)
                                            {
                                                timer1_cnt = 0;
                                                retry_cnt++;
                                                Read_SerialNum();
                                                break;
                                            }
                                            else if (Respond_Finish == false)
                                            {
                                                break;
                                            }
                                            string serialNum;
                                            serialNum = "";
                                            for (byte i = 0; i < 12; i++)
                                            {
                                                serialNum = serialNum + (char)tmpbyte[i + 3];
                                            }
                                            this.Invoke(new MyInvoke2(Show_SerialNumber), new object[] { "finished", serialNum });
                                            OK_cnt++;
                                            Test_Step = 15;
                                            Command_Step = 0;
                                            break;
                                    }
                                    break;
                            }
                        }
                        break;
                    case 15: // Print Test
                        if (SelectTest[10] == false && TestMode_ini == "guest_mode")
                        {
                            Test_Step = 19;
                        }
                        else
                        {
                            switch (Command_Step)
                            {
                                case 0:
                                    this.Invoke(new MyInvoke(Print_Test), new object[] { "testing" });
                                    Raster_Err = false;
                                    Cutter_Err = false;
                                    Temperature_Err = false;
                                    Drag_Err = false;
                                    Print_Err = false;
                                    Ask_Print_Test();
                                    WaitRespondFlag();
                                    break;
                                case 1:
                                    if (timer1_cnt > 100)
                                    {
                                        TimeOutMessage();
                                    }
                                    else if (Respond_Finish == false)
                                    {
                                        break;
                                    }
                                    if (tmpbyte[3] < 2) Raster_Err = true;
                                    if (tmpbyte[4] == 1) Cutter_Err = true;
                                    if (tmpbyte[5] == 1) Temperature_Err = true;
                                    if (tmpbyte[6] == 2 && (Machine_Ver == 4 || Machine_Ver == 6 || Machine_Ver == 8)) Drag_Err = true;
                                    Print_test_box dialog = new Print_test_box();
                                    DialogResult result = dialog.ShowDialog();
                                    if (result == DialogResult.OK) //user choose ok
                                    {
                                        Print_Err = false;
                                        this.Invoke(new MyInvoke(Print_Test), new object[] { "finished" });
                                    }
                                    else if (result == DialogResult.No) //user choose no
                                    {
                                        Print_Err = true;
                                        this.Invoke(new MyInvoke(Print_Test), new object[] { "finished" });
                                    }
                                    else if (dialog.CancelMsg() == true) //user choose cancel or close
                                    {
                                        this.Invoke(new MyInvoke(Print_Test), new object[] { "warning" });
                                    }
                                    dialog.Dispose();
                                    if (Machine_Ver == 9)
                                    {
                                        Skip = false;
                                        Test_Step = 16;  // call paper out check
                                        Command_Step = 0;
                                    }
                                    else
                                    {
                                        if (TestMode_ini == "ict_factory") //Machine_Ver == 9 is not from ict_factory
                                        {
                                            Test_Step = 18; //ict_factory mode, for GP93 : Test_Step = 16 : call paper out check 
                                            Command_Step = 0;
                                        }
                                        else
                                        {
                                            Test_Step = 19; //others //960201更改，除guest_mode ict流程都没有PrintTest就没必要从新读ARM内容
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                    case 16://01-03 pin test  for GPM, cut WP, input PaperOut
                        if (SelectTest[10] == false && TestMode_ini == "guest_mode" && Machine_Ver != 9)
                        {
                            Test_Step = 19;
                        }
                        else
                        {
                            switch (Command_Step)
                            {
                                case 0:
                                    Read_PaperOut_Sensor();
                                    this.Invoke(new MyInvoke(Show_PaperOut_Check), new object[] { "testing" });
                                    WaitRespondFlag();
                                    break;
                                case 1:
                                    if (timer1_cnt > 2)
                                    {
                                        timer1_cnt = 0;
                                        Read_PaperOut_Sensor();
                                        break;
                                    }
                                    else if (Skip == true)
                                    {
                                        Skip = false;
                                        this.Invoke(new MyInvoke(Show_PaperOut_Check), new object[] { "warning" });
                                        Warning_cnt++;
                                        if (TestMode_ini == "ict_factory")
                                        {
                                            Test_Step = 18; //ict_factory mode, for GP93 : Test_Step = 16 : call paper out check 
                                            Command_Step = 0;
                                        }
                                        else
                                        {
                                            Test_Step = 19; //others //960201更改，除guest_mode ict流程都没有PrintTest就没必要从新读ARM内容
                                        }
                                        break;
                                    }
                                    else if (Respond_Finish == false)
                                    {
                                        break;
                                    }
                                    if (tmpbyte[3] == 0)
                                    {
                                        this.Invoke(new MyInvoke(Show_PaperOut_Check), new object[] { "finished" });
                                        OK_cnt++;
                                        if (TestMode_ini == "ict_factory")
                                        {
                                            Test_Step = 18; //ict_factory mode, for GP93 : Test_Step = 16 : call paper out check 
                                            Command_Step = 0;
                                        }
                                        else
                                        {
                                            Test_Step = 19; //others //960201更改，除guest_mode ict流程都没有PrintTest就没必要从新读ARM内容
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                    case 18: // write DeviceName and CheckSum ICT mode
                        switch (Command_Step)
                        {
                            case 0:
                                if (Warning_cnt == 0 && Error_cnt == 0)
                                {
                                    Write_InitialCode();
                                    this.Invoke(new MyInvoke(Show_Write_InitialCode), new object[] { "testing" });
                                    WaitRespondFlag();
                                }
                                else
                                {
                                    this.Invoke(new MyInvoke(Show_Write_InitialCode), new object[] { "warning" });
                                    Test_Step = 19;
                                    Command_Step = 0;
                                }
                                break;
                            case 1:
                                if (retry_cnt > 10)
                                {
                                    TimeOutMessage();
                                }
                                else if (timer1_cnt > 10)
                                {
                                    timer1_cnt = 0;
                                    retry_cnt++;
                                    Write_InitialCode();
                                    break;
                                }
                                else if (Respond_Finish == false)
                                {
                                    break;
                                }
                                if (tmpbyte[3] == 170)
                                {
                                    this.Invoke(new MyInvoke(Show_Write_InitialCode), new object[] { "finished" });
                                }
                                else
                                {
                                    this.Invoke(new MyInvoke(Show_Write_InitialCode), new object[] { "error" });
                                }
                                Test_Step = 19;
                                Command_Step = 0;
                                break;
                        }
                        break;
                    case 19: // all test finished
                        this.Invoke(new MyInvoke(Show_Finish), new object[] { "finished" });
                        break;
                }//end of switch (Test_Step)
            }
        }

        #endregion


    }
}
