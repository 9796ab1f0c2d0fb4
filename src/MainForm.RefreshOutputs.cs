/*
 * Computes the nine output frequencies Y1 to Y9 and their spread-spectrum labels from the input
 * frequency, four PLL N/M ratios and nine P dividers, all parsed from text boxes, and then writes
 * them and related status back to the form. The four VCO values are set first from the PLL mux
 * buttons. Each output then picks a VCO (or, on the Y1 path, the raw input) and a divider,
 * according to its own mux button and, on some paths, another output's mux. The ppm error of each
 * output is measured against the reference array ppmStrings, which this method reloads only when
 * resetPPMFlag is set outside the wizard. Afterwards it refreshes the VCO boxes and the PLL group
 * boxes, and, when no file is open, the FVCO combo validation and the EEPROM lock check boxes.
 */
using System;
using System.Windows.Forms;
using ZedGraph;

namespace CDCE949Project
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        //PLL1



        //PLL2
        



        //PLL3
        



        //PLL4
        



        //Text box and comboBox of outputs






        //Text box for ppm Array

        //Labels

        //MuxButtons


        //OutputButtons
        
        //Direct Register Form

        //Validation Flags to FVCO

        public void RefreshOutputs()
        {
            try
            {
                //PLL1               
                double Fin = Convert.ToDouble(FinTextBox.Text);
                // Each VCO value and SSC text starts at 0 and an empty string. It keeps those
                // values if its PLL mux button is in neither the UP nor the DOWN state.
                double fVCO1 = 0;
                string pll1Ssc = "";
                double n1 = Convert.ToDouble(n1TextBox.Text);
                double m1 = Convert.ToDouble(m1TextBox.Text);

                //PLL2
                double fVCO2 = 0;
                string pll2Ssc = "";
                double n2 = Convert.ToDouble(n2TextBox.Text);
                double m2 = Convert.ToDouble(m2TextBox.Text);
                
                //PLL3
                double fVCO3 = 0;
                string pll3Ssc = "";
                double n3 = Convert.ToDouble(n3TextBox.Text);
                double m3 = Convert.ToDouble(m3TextBox.Text);

                //PLL4
                double fVCO4 = 0;
                string pll4Ssc = "";
                double n4 = Convert.ToDouble(n4TextBox.Text);
                double m4 = Convert.ToDouble(m4TextBox.Text);

                //Outputs Y1 to Y9
                double y1 = 0;
                string y1Ssc = "";
                // A P divider of 0 makes every output that routes through it read 0 instead of
                // dividing. Several outputs share dividers, so all nine are parsed here before any
                // output is computed.
                double pDiv1 = Convert.ToDouble(pDiv1TextBox.Text);

                double y2 = 0;
                string y2Ssc = "";
                double pDiv2 = Convert.ToDouble(pDiv2TextBox.Text);
                
                double y3 = 0;
                string y3Ssc = "";
                double pDiv3 = Convert.ToDouble(pDiv3TextBox.Text);

                double y4 = 0;
                string y4Ssc = "";
                double pDiv4 = Convert.ToDouble(pDiv4TextBox.Text);

                double y5 = 0;
                string y5Ssc = "";
                double pDiv5 = Convert.ToDouble(pDiv5TextBox.Text);

                double y6 = 0;
                string y6Ssc = "";
                double pDiv6 = Convert.ToDouble(pDiv6TextBox.Text);

                double y7 = 0;
                string y7Ssc = "";
                double pDiv7 = Convert.ToDouble(pDiv7TextBox.Text);
                
                double y8 = 0;
                string y8Ssc = "";
                double pDiv8 = Convert.ToDouble(pDiv8TextBox.Text);

                double y9 = 0;
                string y9Ssc = "";
                double pDiv9 = Convert.ToDouble(pDiv9TextBox.Text);

                //VCO 1
                if (pLL1MuxButton.status == MuxButton.UP)
                {
                    // With the mux UP, the VCO runs at Fin times N over M. For example, Fin 25, N
                    // 24 and M 5 gives 25 × 4.8 = 120.
                    fVCO1 = Fin * (n1 / m1);
                    // When the SSC mode box reads "SSC: Off", that text is used alone. Any other
                    // mode is joined to the second SSC box as "mode, setting", and that text is
                    // carried to every output fed by this PLL.
                    if (sSC1_1DCComboBox.Text == "SSC: Off") pll1Ssc = sSC1_1DCComboBox.Text;
                    else pll1Ssc = sSC1_1DCComboBox.Text + ", " + sSC1ComboBox.Text;
                }
                else if (pLL1MuxButton.status == MuxButton.DOWN)
                {
                    // DOWN bypasses the PLL. The VCO value is Fin itself, and spread spectrum is
                    // reported off whatever the SSC boxes show.
                    fVCO1 = Fin;
                    pll1Ssc = "SSC: Off";
                }
 
                //VCO 2
                if (pLL2MuxButton.status == MuxButton.UP)
                {
                    // PLL2 to PLL4 repeat the PLL1 rule with their own N, M and SSC boxes.
                    fVCO2 = Fin*(n2/m2);
                    if (sSC2_1DCComboBox.Text == "SSC: Off") pll2Ssc = sSC2_1DCComboBox.Text;
                    else pll2Ssc = sSC2_1DCComboBox.Text + ", " + sSC2ComboBox.Text;
                }
                else if (pLL2MuxButton.status == MuxButton.DOWN)
                {
                    fVCO2 = Fin;
                    pll2Ssc = "SSC: Off";
                }

                //VCO 3
                if (pLL3MuxButton.status == MuxButton.UP)
                {
                    fVCO3 = Fin * (n3 / m3);
                    if (sSC3_1DCComboBox.Text == "SSC: Off") pll3Ssc = sSC3_1DCComboBox.Text;
                    else pll3Ssc = sSC3_1DCComboBox.Text + ", " + sSC3ComboBox.Text;
                }
                else if (pLL3MuxButton.status == MuxButton.DOWN)
                {
                    fVCO3 = Fin;
                    pll3Ssc = "SSC: Off";
                }

                //VCO 4
                if (pLL4MuxButton.status == MuxButton.UP)
                {
                    fVCO4 = Fin * (n4 / m4);
                    if (sSC4_1DCComboBox.Text == "SSC: Off") pll4Ssc = sSC4_1DCComboBox.Text;
                    else pll4Ssc = sSC4_1DCComboBox.Text + ", " + sSC4ComboBox.Text;
                }
                else if (pLL4MuxButton.status == MuxButton.DOWN)
                {
                    fVCO4 = Fin;
                    pll4Ssc = "SSC: Off";
                }

                //Y1 = FVCO / P1
                if (output1Button.status == OutputButton.ON)
                {

                    // A zero P1 forces Y1 to 0 with SSC off, whatever the divider 1 mux shows.
                    if (pDiv1 == 0)
                    {
                        y1 = 0;
                        y1Ssc = "SSC: Off";
                    } 
                    else if (divider1MuxButton.status == MuxButton.UP)
                    {
                        // With the divider 1 mux UP, Y1 divides the raw input Fin by P1 and has no
                        // spread spectrum.
                        if (pDiv1 == 0) y1 = 0;
                        else y1 = Fin / pDiv1;
                        y1Ssc = "SSC: Off";
                    }
                    else if (divider1MuxButton.status == MuxButton.DOWN)
                    {
                        // With the divider 1 mux DOWN, Y1 divides the PLL1 VCO by P1 and inherits
                        // PLL1's SSC text. For example, fVCO1 120 and P1 4 gives Y1 = 30.
                        if (pDiv1 == 0) y1 = 0;
                        else y1 = fVCO1 / pDiv1;
                        y1Ssc = pll1Ssc;
                    }

                }
                else y1 = 0;

                //Y2 = FVCO / P2
                if (output2Button.status == OutputButton.ON)
                {
                    // Y2's zero shortcut applies only in the DOWN position, where P2 is used. In
                    // UP, Y2 follows Y1's path, so P2 is ignored and only a zero P1 gives 0,
                    // through the inner checks.
                    if (pDiv2 == 0 && divider2MuxButton.status == MuxButton.DOWN)
                    {
                        y2 = 0;
                        y2Ssc = "SSC: Off";
                    }
                   
                    else if (divider2MuxButton.status == MuxButton.UP)
                    {
                        // With Y2's mux UP, Y2 mirrors Y1 exactly. Divider 1 UP gives Fin / P1
                        // with SSC off, and divider 1 DOWN gives fVCO1 / P1 with PLL1's SSC.
                        if (divider1MuxButton.status == MuxButton.UP)
                        {
                            if (pDiv1 == 0) y2 = 0;
                            else y2 = Fin / pDiv1;
                            y2Ssc = "SSC: Off"; 
                        }
                        else if (divider1MuxButton.status == MuxButton.DOWN)
                        {
                            if (pDiv1 == 0) y2 = 0;
                            else y2 =  fVCO1 / pDiv1;
                            y2Ssc = pll1Ssc;
                        }
                    }
                    else if (divider2MuxButton.status == MuxButton.DOWN)
                    {
                        // In the DOWN position, Y2 uses its own divider on PLL1, giving fVCO1 /
                        // P2.
                        if (pDiv2 == 0) y2 = 0;
                        else y2 = fVCO1 / pDiv2;
                        y2Ssc = pll1Ssc;
                    }
                }
                else y2 = 0;

                //Y3 = FVCO / P3
                if (output3Button.status == OutputButton.ON)
                {
                    // Y3 has a three-position mux, and its zero shortcut covers only MIDDLE, the
                    // position that uses P3. UP takes Y2's own-divider path, fVCO1 / P2. MIDDLE
                    // gives fVCO1 / P3. DOWN follows Y1's path, including divider 1's choice
                    // between Fin and fVCO1.
                    if (pDiv3 == 0 && divider3MuxButton.status == MuxButton.MIDDLE)
                    {
                        y3 = 0;
                        y3Ssc = "SSC: Off";
                    }
                    else if (divider3MuxButton.status == MuxButton.UP)
                    {
                        // In UP, P3 is ignored, so a zero P3 does not zero Y3 here; only a zero P2
                        // does.
                        if (pDiv2 == 0) y3 = 0;
                        else y3 = fVCO1 / pDiv2;
                        y3Ssc = pll1Ssc;
                    }
                    else if (divider3MuxButton.status == MuxButton.MIDDLE)
                    {
                        if (pDiv3 == 0) y3 = 0;
                        else y3 = fVCO1 / pDiv3;
                        y3Ssc = pll1Ssc;
                    }
                    else if (divider3MuxButton.status == MuxButton.DOWN)
                    {
                        // With Y3's mux DOWN, the result also depends on divider 1's mux. For
                        // example, with divider 1 UP, Fin 25 and P1 5, Y3 is 5 with SSC off.
                        if (divider1MuxButton.status == MuxButton.UP)
                        {
                            if (pDiv1 == 0) y3 = 0;
                            else y3 = Fin / pDiv1;
                            y3Ssc = "SSC: Off";
                        }
                        else if (divider1MuxButton.status == MuxButton.DOWN)
                        {
                            if (pDiv1 == 0) y3 = 0;
                            else y3 = fVCO1 / pDiv1;
                            y3Ssc = pll1Ssc;
                        }
                    }                          
                }
                else y3 = 0;

                //Y4 = FVCO / P4
                if (output4Button.status == OutputButton.ON)
                {
                    // Y4 switches between PLL1 and PLL2, and its zero shortcut covers only DOWN.
                    // UP reuses P2 on fVCO1 with PLL1's SSC text.
                    if (pDiv4 == 0 && divider4MuxButton.status == MuxButton.DOWN)
                    {
                        y4 = 0;
                        y4Ssc = "SSC: Off";
                    }
                   
                    else if (divider4MuxButton.status == MuxButton.UP)
                    {
                        if (pDiv2 == 0) y4 = 0;
                        else y4 = fVCO1 / pDiv2;
                        y4Ssc = pll1Ssc;
                    }
                    else if (divider4MuxButton.status == MuxButton.DOWN)
                    {
                        // In DOWN, Y4 divides fVCO2 by its own P4 and carries PLL2's SSC text. For
                        // example, fVCO2 100 and P4 8 gives 12.5.
                        if (pDiv4 == 0) y4 = 0;
                        else y4 = fVCO2 / pDiv4;
                        y4Ssc = pll2Ssc ;
                    }                    
                }
                else y4 = 0;

                //Y5 = FVCO/ P5
                if (output5Button.status == OutputButton.ON)
                {
                    // Y5 follows the Y3 pattern one pair later. UP shares Y4's PLL2 path (fVCO2 /
                    // P4), MIDDLE uses its own P5 on fVCO2, and DOWN shares Y2's PLL1 path (fVCO1
                    // / P2).
                    if (pDiv5 == 0 && divider5MuxButton.status == MuxButton.MIDDLE)
                    {
                        y5 = 0;
                        y5Ssc = "SSC: Off";
                    }
                    else if (divider5MuxButton.status == MuxButton.UP)
                    {
                        if (pDiv4 == 0) y5 = 0;
                        else y5 = fVCO2 / pDiv4;
                        y5Ssc = pll2Ssc ;
                    }
                    else if (divider5MuxButton.status == MuxButton.MIDDLE)
                    {
                        if (pDiv5 == 0) y5 = 0;
                        else y5 = fVCO2 / pDiv5;
                        y5Ssc = pll2Ssc;
                    }
                    else if (divider5MuxButton.status == MuxButton.DOWN)
                    {
                        if (pDiv2 == 0) y5 = 0;
                        else y5 = fVCO1 / pDiv2;
                        y5Ssc = pll1Ssc;
                    }                    
                }
                else y5 = 0;

                //Y6 = FVCO / P6
                if (output6Button.status == OutputButton.ON)
                {
                    // Y6 chooses between P4 on PLL2 (UP) and its own P6 on PLL3 (DOWN). It takes
                    // the SSC text of whichever PLL feeds it.
                    if (pDiv6 == 0 &&  divider6MuxButton.status == MuxButton.DOWN)
                    {
                        y6 = 0;
                        y6Ssc = "SSC: Off";
                    }
                  
                    else if (divider6MuxButton.status == MuxButton.UP)
                    {
                        if (pDiv4 == 0) y6 = 0;
                        else y6 = fVCO2 / pDiv4;
                        y6Ssc = pll2Ssc ;
                    }
                    else if (divider6MuxButton.status == MuxButton.DOWN)
                    {
                        if (pDiv6 == 0) y6 = 0;
                        else y6 = fVCO3 / pDiv6;
                        y6Ssc = pll3Ssc;
                    }                     
                }
                else y6 = 0;

                //Y7 = FVCO / P7
                if (output7Button.status == OutputButton.ON)
                {
                    // For Y7, UP gives fVCO3 / P6, MIDDLE gives fVCO3 / P7 and DOWN gives fVCO2 /
                    // P4. Only MIDDLE has the early zero shortcut.
                    if (pDiv7 == 0 &&  divider7MuxButton.status == MuxButton.MIDDLE)
                    {
                        y7 = 0;
                        y7Ssc = "SSC: Off";
                    }                
                    else if (divider7MuxButton.status == MuxButton.UP)
                    {
                        if (pDiv6 == 0) y7 = 0;
                        else y7 = fVCO3 / pDiv6;
                        y7Ssc = pll3Ssc ;
                    }
                    else if (divider7MuxButton.status == MuxButton.MIDDLE)
                    {
                        if (pDiv7 == 0) y7 = 0;
                        else y7 = fVCO3 / pDiv7;
                        y7Ssc = pll3Ssc;
                    }
                    else if (divider7MuxButton.status == MuxButton.DOWN)
                    {
                        if (pDiv4 == 0) y7 = 0;
                        else y7 = fVCO2 / pDiv4;
                        y7Ssc = pll2Ssc;
                    }                    
                }
                else y7 = 0;

                //Y8 = FVCO / P8
                if (output8Button.status == OutputButton.ON)
                {
                    // Y8 takes PLL3 through P6 in UP, and PLL4 through its own P8 in DOWN.
                    if (pDiv8 == 0 && divider8MuxButton.status == MuxButton.DOWN)
                    {
                        y8 = 0;
                        y8Ssc = "SSC: Off";
                    }
                    
                    else if (divider8MuxButton.status == MuxButton.UP)
                    {
                        if (pDiv6 == 0) y8 = 0;
                        else y8 = fVCO3 / pDiv6;
                        y8Ssc = pll3Ssc ;
                    }
                    else if (divider8MuxButton.status == MuxButton.DOWN)
                    {
                        if (pDiv8 == 0) y8 = 0;
                        else y8 = fVCO4 / pDiv8;
                        y8Ssc = pll4Ssc;
                    }                       
                }
                else y8 = 0;

                //Y9 = FVCO / P9
                if (output9Button.status == OutputButton.ON)
                {
                    // For Y9, UP gives fVCO4 / P8, MIDDLE gives fVCO4 / P9 and DOWN gives fVCO3 /
                    // P6. As with Y3, Y5 and Y7, UP repeats the previous output's own-divider
                    // path, and MIDDLE uses the output's own divider.
                    if (pDiv9 == 0 && divider9MuxButton.status == MuxButton.MIDDLE)
                    {
                        y9 = 0;
                        y9Ssc = "SSC: Off";
                    }
                   
                    else if (divider9MuxButton.status == MuxButton.UP)
                    {
                        if (pDiv8 == 0) y9 = 0;
                        else y9 = fVCO4 / pDiv8;
                        y9Ssc = pll4Ssc;
                    }
                    else if (divider9MuxButton.status == MuxButton.MIDDLE)
                    {
                        if (pDiv9 == 0) y9 = 0;
                        else y9 = fVCO4 / pDiv9;
                        y9Ssc = pll4Ssc ;
                    }
                    else if (divider9MuxButton.status == MuxButton.DOWN)
                    {
                        if (pDiv6 == 0) y9 = 0;
                        else y9 = fVCO3 / pDiv6;
                        y9Ssc = pll3Ssc;
                    }                      
                }
                else y9 = 0;
                
                // Outside the wizard, a set resetPPMFlag copies this call's nine outputs into
                // ppmStrings, which makes them the reference that later calls measure against.
                // This method never clears the flag. While the flag is clear, the stored
                // references stay, so changed settings show up as ppm error.
                if (resetPPMFlag == true && WizardForm.setupSelectionForm.workingWizard == false)
                {
                    // Index i holds the reference for output Y(i+1).
                    ppmStrings[0] = y1;
                    ppmStrings[1] = y2;
                    ppmStrings[2] = y3;
                    ppmStrings[3] = y4;
                    ppmStrings[4] = y5;
                    ppmStrings[5] = y6;
                    ppmStrings[6] = y7;
                    ppmStrings[7] = y8;
                    ppmStrings[8] = y9;
                }

                // These hold the display text of each ppm figure. Each is either "0", a rounded
                // number, or "No".
                string PPM1 = "", PPM2 = "", PPM3 = "", PPM4 = "", PPM5 = "", PPM6 = "", PPM7 = "", PPM8 = "", PPM9 = "";

                // A zero output reports "0" without dividing. Otherwise ppm = 10^6 × |reference −
                // output| / reference, rounded to 6 places. For example, reference 100 and output
                // 100.0002 gives about 2. An exact match also yields the text "0".
                if (y1 == 0.0) PPM1 = "0";
                else
                {
                    PPM1 = Convert.ToString(Math.Round((Math.Pow(10, 6) * Math.Abs(ppmStrings[0] - y1))/ ppmStrings[0], 6));
                    // A reference of 0 with a nonzero output divides to positive infinity, and
                    // that text is replaced with "No".
                    if (PPM1 == "Infinity") PPM1 = "No";
                }

                if (y2 == 0.0) PPM2 = "0";
                else
                {
                    PPM2 = Convert.ToString(Math.Round((Math.Pow(10, 6) * Math.Abs(ppmStrings[1] - y2)) / ppmStrings[1], 6));
                    if (PPM2 == "Infinity") PPM2 = "No";
                }

                if (y3 == 0.0) PPM3 = "0";
                else
                {
                    PPM3 = Convert.ToString(Math.Round((Math.Pow(10, 6) * Math.Abs(ppmStrings[2] - y3)) / ppmStrings[2], 6));
                    if (PPM3 == "Infinity") PPM3 = "No";
                }

                if (y4 == 0.0) PPM4 = "0";
                else
                {
                    PPM4 = Convert.ToString(Math.Round((Math.Pow(10, 6) * Math.Abs(ppmStrings[3] - y4)) / ppmStrings[3], 6));
                    if (PPM4 == "Infinity") PPM4 = "No";
                }

                if (y5 == 0.0) PPM5 = "0";
                else
                {
                    PPM5 = Convert.ToString(Math.Round((Math.Pow(10, 6) * Math.Abs(ppmStrings[4] - y5)) / ppmStrings[4], 6));
                    if (PPM5 == "Infinity") PPM5 = "No";
                }

                if (y6 == 0.0) PPM6 = "0";
                else
                {
                    PPM6 = Convert.ToString(Math.Round((Math.Pow(10, 6) * Math.Abs(ppmStrings[5] - y6)) / ppmStrings[5], 6));
                    if (PPM6 == "Infinity") PPM6 = "No";
                }

                if (y7 == 0.0) PPM7 = "0";
                else
                {
                    PPM7 = Convert.ToString(Math.Round((Math.Pow(10, 6) * Math.Abs(ppmStrings[6] - y7)) / ppmStrings[6], 6));
                    if (PPM7 == "Infinity") PPM7 = "No";
                }

                if (y8 == 0.0) PPM8 = "0";
                else
                {
                    PPM8 = Convert.ToString(Math.Round((Math.Pow(10, 6) * Math.Abs(ppmStrings[7] - y8)) / ppmStrings[7], 6));
                    if (PPM8 == "Infinity") PPM8 = "No";
                }

                if (y9 == 0.0) PPM9 = "0";
                else
                {
                    PPM9 = Convert.ToString(Math.Round((Math.Pow(10, 6) * Math.Abs(ppmStrings[8] - y9)) / ppmStrings[8], 6));
                    if (PPM9 == "Infinity") PPM9 = "No";
                }           
             
                //Outputs
                y1TextBox.Text = y1.ToString();
                y2TextBox.Text = y2.ToString();
                y3TextBox.Text = y3.ToString();
                y4TextBox.Text = y4.ToString();
                y5TextBox.Text = y5.ToString();
                y6TextBox.Text = y6.ToString();
                y7TextBox.Text = y7.ToString();
                y8TextBox.Text = y8.ToString();
                y9TextBox.Text = y9.ToString();
                
                //OutputsText
                y1ResultLabel.Text = "MHz, " + y1Ssc;
                y2ResultLabel.Text = "MHz, " + y2Ssc;
                y3ResultLabel.Text = "MHz, " + y3Ssc;
                y4ResultLabel.Text = "MHz, " + y4Ssc;
                y5ResultLabel.Text = "MHz, " + y5Ssc;
                y6ResultLabel.Text = "MHz, " + y6Ssc;
                y7ResultLabel.Text = "MHz, " + y7Ssc;
                y8ResultLabel.Text = "MHz, " + y8Ssc;
                y9ResultLabel.Text = "MHz, " + y9Ssc;

                //PPM
                pPM1TextBox.Text = PPM1 + " ppm.";
                // The value box shows "No PPM Error" whenever the ppm text is "0", whether from a
                // zero output or from an exact match. The text "No" is not "0", so in that case
                // the box shows the zero reference.
                if (PPM1 != "0") pPM1ValueTextBox.Text = ppmStrings[0].ToString();
                else pPM1ValueTextBox.Text = "No PPM Error";
                
                pPM2TextBox.Text = PPM2 + " ppm.";               
                if (PPM2 != "0") pPM2ValueTextBox.Text = ppmStrings[1].ToString();
                else pPM2ValueTextBox.Text = "No PPM Error";
                
                pPM3TextBox.Text = PPM3 + " ppm.";
                if (PPM3 != "0") pPM3ValueTextBox.Text = ppmStrings[2].ToString();
                else pPM3ValueTextBox.Text = "No PPM Error";
                
                pPM4TextBox.Text = PPM4 + " ppm.";
                if (PPM4 != "0") pPM4ValueTextBox.Text = ppmStrings[3].ToString();
                else pPM4ValueTextBox.Text = "No PPM Error";
                
                pPM5TextBox.Text = PPM5 + " ppm.";
                if (PPM5 != "0") pPM5ValueTextBox.Text = ppmStrings[4].ToString();
                else pPM5ValueTextBox.Text = "No PPM Error";
                
                pPM6TextBox.Text = PPM6 + " ppm.";
                if (PPM6 != "0") pPM6ValueTextBox.Text = ppmStrings[5].ToString();
                else pPM6ValueTextBox.Text = "No PPM Error";
                
                pPM7TextBox.Text = PPM7 + " ppm.";
                if (PPM7 != "0") pPM7ValueTextBox.Text = ppmStrings[6].ToString();
                else pPM7ValueTextBox.Text = "No PPM Error";
                
                pPM8TextBox.Text = PPM8 + " ppm.";
                if (PPM8 != "0") pPM8ValueTextBox.Text = ppmStrings[7].ToString();
                else pPM8ValueTextBox.Text = "No PPM Error";
                
                pPM9TextBox.Text = PPM9 + " ppm.";
                if (PPM9 != "0") pPM9ValueTextBox.Text = ppmStrings[8].ToString();
                else pPM9ValueTextBox.Text = "No PPM Error";
               
            
                //Show different values after dividers
                if (pLL1MuxButton.status == MuxButton.UP) fVCO1TextBox.Text =  Convert.ToString(fVCO1);
                else if (pLL1MuxButton.status == MuxButton.DOWN) fVCO1TextBox.Text = Convert.ToString(Fin * (n1 / m1));

                // For each of the four PLLs, as for PLL2 here, UP shows the computed fVCO. DOWN
                // still shows Fin × N / M, the frequency the PLL would produce, even though the
                // outputs used the bypassed Fin. A mux in neither state leaves the box unchanged.
                if (pLL2MuxButton.status == MuxButton.UP) fVCO2TextBox.Text = Convert.ToString(fVCO2);
                else if (pLL2MuxButton.status == MuxButton.DOWN) fVCO2TextBox.Text = Convert.ToString(Fin * (n2 / m2));

                if (pLL3MuxButton.status == MuxButton.UP) fVCO3TextBox.Text = Convert.ToString(fVCO3);
                else if (pLL3MuxButton.status == MuxButton.DOWN) fVCO3TextBox.Text = Convert.ToString(Fin * (n3 / m3));
                
                if (pLL4MuxButton.status == MuxButton.UP) fVCO4TextBox.Text = Convert.ToString(fVCO4);
                else if (pLL4MuxButton.status == MuxButton.DOWN) fVCO4TextBox.Text = Convert.ToString(Fin * (n4 / m4));

                //PLL group box label changes
                if (flagValidationPLL1 != 1)
                {
                    // PLL1's group box is updated only while flagValidationPLL1 and
                    // flagValidationPLL2 both differ from 1; otherwise it keeps its earlier
                    // enabled state and caption. UP enables it as "PLL 1", and DOWN disables it
                    // with a "Power Down" caption.
                    if (flagValidationPLL2 != 1)
                    {
                        if (pLL1MuxButton.status == MuxButton.UP)
                        {
                            pLL1GroupBox.Enabled = true;
                            pLL1GroupBox.Text = "PLL 1";
                        }
                        else if (pLL1MuxButton.status == MuxButton.DOWN)
                        {
                            pLL1GroupBox.Enabled = false;
                            pLL1GroupBox.Text = "PLL 1 Power Down";
                        }
                    }                                   
                }
                if (flagValidationPLL1 != 1)
                {
                    // PLL2's box pairs flagValidationPLL1 with flagValidationPLL3. The same
                    // pattern continues below: PLL3 with flagValidationPLL4, and PLL4 with
                    // flagValidationPLL5.
                    if (flagValidationPLL3 != 1)
                    {
                        if (pLL2MuxButton.status == MuxButton.UP)
                        {
                            pLL2GroupBox.Enabled = true;
                            pLL2GroupBox.Text = "PLL 2";
                        }
                        else if (pLL2MuxButton.status == MuxButton.DOWN)
                        {
                            pLL2GroupBox.Enabled = false;
                            pLL2GroupBox.Text = "PLL 2 Power Down";
                        } 
                    }                    
                }
                if (flagValidationPLL1 != 1)
                {
                    if (flagValidationPLL4 != 1)
                    {
                        if (pLL3MuxButton.status == MuxButton.UP)
                        {
                            pLL3GroupBox.Enabled = true;
                            pLL3GroupBox.Text = "PLL 3";
                        }
                        else if (pLL3MuxButton.status == MuxButton.DOWN)
                        {
                            pLL3GroupBox.Enabled = false;
                            pLL3GroupBox.Text = "PLL 3 Power Down";
                        }
                    }             
                }
                if (flagValidationPLL1 != 1)
                {
                    if (flagValidationPLL5 != 1)
                    {
                        if (pLL4MuxButton.status == MuxButton.UP)
                        {
                            pLL4GroupBox.Enabled = true;
                            pLL4GroupBox.Text = "PLL 4";
                        }
                        else if (pLL4MuxButton.status == MuxButton.DOWN)
                        {
                            pLL4GroupBox.Enabled = false;
                            pLL4GroupBox.Text = "PLL 4 Power Down";
                        }
                    }                   
                }
                // This block runs only while fileOpenFlag is false.
                if (fileOpenFlag == false)
                {
                    //FVCO index validation
                    FVCO_index_Validation(fVCO1TextBox, fvco11ComboBox);
                    // Each VCO text box, already rewritten above, goes to FVCO_index_Validation
                    // with its matching combo box, so the validation sees this call's values.
                    FVCO_index_Validation(fVCO2TextBox, fvco12ComboBox);
                    FVCO_index_Validation(fVCO3TextBox, fvco13ComboBox);
                    FVCO_index_Validation(fVCO4TextBox, fvco14ComboBox);                

                    //Update EEPROM lock check boxes from the device
                    uint reg01 = DevSelectForm.memory.register[0x01];

                    // The lock state comes from bit 0x20 of device register 0x01. It is applied to
                    // both this form's check box and the one on directRegisterForm. For example, a
                    // register value of 0x25 has that bit set, so both boxes are checked and
                    // disabled.
                    if (DevSelectForm.memory.connection == true)
                    {
                        if ((reg01 & 0x20) == 0x20)
                        {
                            eEPROMLockCheckBox.Checked = true;
                            // Disabling the box keeps the user from unchecking it while the device
                            // reports the lock bit.
                            eEPROMLockCheckBox.Enabled = false;

                            directRegisterForm.eEPROMLockCheckBox.Checked = true;
                            directRegisterForm.eEPROMLockCheckBox.Enabled = false;
                        }
                        else
                        {
                            // When the bit is clear, both boxes are unchecked and re-enabled, so a
                            // lock shown earlier does not persist.
                            eEPROMLockCheckBox.Checked = false;
                            eEPROMLockCheckBox.Enabled = true;

                            directRegisterForm.eEPROMLockCheckBox.Checked = false;
                            directRegisterForm.eEPROMLockCheckBox.Enabled = true;
                        }
                    }
                    else
                    {
                        // With no connection, both boxes are cleared and enabled whatever the
                        // register array holds.
                        eEPROMLockCheckBox.Checked = false;
                        eEPROMLockCheckBox.Enabled = true;

                        directRegisterForm.eEPROMLockCheckBox.Checked = false;
                        directRegisterForm.eEPROMLockCheckBox.Enabled = true;
                    }
                }
            }
            catch
            {

            }
        }
    }
}
