/*
 * Static WizardForm helpers that turn arrays and matrices of output assignments, divider values
 * and SSC period/offset codes into output frequencies, and return every result through ref
 * parameters. sscFilterConditions groups output positions by their distinct (sscPer, sscOff) pair.
 * sscAtYx then picks the group holding the most of a given set of positions, and renameSSCCons and
 * reverseSSCrename move SSC codes between their original values and compact labels. calculateError
 * derives each output frequency from fin, the dividers and the mux selections, and measures it in
 * ppm against the requested fout. recoverOriginalArrayValues uses those frequencies to point
 * changed assignments back at matching fout entries. Most methods build new arrays rather than
 * writing their inputs, and index matrices use -1 to mark a free slot.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.IO.Ports;
using Microsoft.Win32;
using ZedGraph;
using System.Management;
using System.CodeDom.Compiler;

namespace CDCE949Project
{
    public partial class WizardForm : Form
    {

    	#region Calculation

    	//*************************************************************
    	// Calculation
    	//*************************************************************

        //*************************************************************
        //keep element with the most repeats
        //*************************************************************
        public static void keepElementMostRepeats(double[] divArray, int div1Max, ref double[] divArrayMasked)
        {
            //unique elements
            double[] x = new double[0];
            // Masks divArray down to one group of positions: those above div1Max if there are any,
            // otherwise the positions of the nonzero value that occurs most often; x receives the
            // distinct values from unique.
            double[] xx = new double[0];
            WizardForm.unique(divArray, ref x, ref xx);  

            //find divArray value indexes greater than div1Max
            int[] ind3=findIndexWhereGreater(divArray,div1Max);
        
            // indx3 starts empty, so in the search below the first nonzero value with any
            // occurrence is taken. A later value replaces it only with more occurrences, or with
            // an equal count when that value is 1.
            int[] indx3=new int[0];//div with the most repeated value 
            if(ind3.Length>0)
            {
                // Positions above div1Max win outright; repeat counts are then not looked at.
                indx3=new int[ind3.Length];
                for(int i=0;i<indx3.Length;i++) indx3[i]=ind3[i];
            }
            else
            {
                for(int i=0;i<x.Length;i++)
                {
                    // Zero is skipped, so it is never the kept value and zeros stay zero in the
                    // mask.
                    if(x[i]!=0)
                    {
                        int[] ind1=findIndexWhere(divArray,x[i]);
                        if(ind1.Length>0)
                        {
                            if(ind1.Length>=indx3.Length)
                            {
                                // Ties go to the value 1. Example: divArray {2,2,1,1,3} with
                                // div1Max 5 has nothing above 5, and 1 and 2 both occur twice.
                                // Whichever of them is visited first, the 1 ends up kept, giving
                                // {0,0,1,1,0}.
                                if(x[i]==1 || ind1.Length>indx3.Length)
                                {
                                    indx3=new int[ind1.Length];
                                    for(int c=0;c<indx3.Length;c++) indx3[c]=ind1[c];
                                }
                            } 
                        }
                    }
                }
            }

            //divArray0 mask
            double[] divArrayMask=new double[divArray.Length];
            // Positions listed in indx3 keep their divArray value and every other position becomes
            // 0. With div1Max 2 only the 3 lies above it, so the same input would give
            // {0,0,0,0,3}.
            for(int i=0;i<divArray.Length;i++)
            {
                // findIndexWhere on indx3 serves as a membership test for position i.
                if(findIndexWhere(indx3,i).Length>0) divArrayMask[i]=divArray[i];
                else divArrayMask[i]=0;
            }
        
            //divArray without values that are not equal to 1 and with a high number of repeats
            divArrayMasked=new double[divArrayMask.Length];
            // The result is a new array of divArray's length; divArray itself is not written.
            for(int i=0;i<divArrayMasked.Length;i++) divArrayMasked[i]=divArrayMask[i];
        }


        //*************************************************************
        // Reverse SSC rename 
        //*************************************************************
        public static void reverseSSCrename(double[,] muxPLLMatrix, int[] sscPerOriginal, int[] sscOffOriginal,
                                            int[] sscPer, int[] sscOff, ref double[,] muxPLLreverse)
        {
            // Starts from a full copy, so every column other than 2 and 3, and every row with no
            // matching label pair, comes out unchanged.
            muxPLLreverse = new double[muxPLLMatrix.GetLength(0),muxPLLMatrix.GetLength(1)]; 
            for(int i=0;i<muxPLLMatrix.GetLength(0);i++)
            {
                for(int j=0;j<muxPLLMatrix.GetLength(1);j++) muxPLLreverse[i,j]=muxPLLMatrix[i,j];
            }
            for(int i=0;i<muxPLLMatrix.GetLength(0);i++)
            {
                // Every j is checked, so when several positions carry the same label pair the last
                // one decides the codes written.
                for(int j=0;j<sscPer.Length;j++)
                {
                    // Columns 2 and 3 are compared one below the labels in sscPer/sscOff, and a
                    // match writes the original codes at the same j, also shifted down by one.
                    // Example: a row holding 0 and 1 matches the j where sscPer is 1 and sscOff is
                    // 2. If sscPerOriginal[j] is 5 and sscOffOriginal[j] is 7, the row gets 4 and
                    // 6.
                    if(sscPer[j]==muxPLLMatrix[i,2]+1 && sscOff[j]==muxPLLMatrix[i,3]+1) 
                    {
                        muxPLLreverse[i,2]=sscPerOriginal[j]-1;
                        muxPLLreverse[i,3]=sscOffOriginal[j]-1;
                    }
                }
            }
        }

        //*************************************************************
        //rename SSC range conditions to 1:4
        //*************************************************************

        public static void renameSSCCons(int[] sscPer, int[] sscOff, ref int[] sscPerAux, ref int[] sscOffAux)
        {
            // Relabels sscPer and sscOff independently: each distinct nonzero value gets the next
            // label 1, 2, 3 in order of its first appearance, and zeros keep 0. Example: sscPer
            // {0,30,30,45} becomes {0,1,1,2}.
            sscPerAux=new int[sscPer.Length];
            sscOffAux=new int[sscOff.Length];
            for(int i=0;i<sscPerAux.Length;i++) sscPerAux[i]=sscPer[i];
            for(int i=0;i<sscOffAux.Length;i++) sscOffAux[i]=sscOff[i];
            int num=1;
            int num1=1;
            int[] indexPer=new int[0];
            int[] indexOff=new int[0];
            int[] ind1=new int[0];
            int[] ind2=new int[0];
            int[] ind=new int[0];
            for(int i=0;i<sscPer.Length;i++)
            {
                // indexPer collects every position already relabelled, so a later occurrence of a
                // handled value is skipped instead of taking a fresh label.
                int[] indexss=findIndexWhere(indexPer,i);
                if(sscPer[i]!=0 && indexss.Length==0)
                {
                    // The search runs on the original sscPer, not on sscPerAux, so labels written
                    // so far cannot be mistaken for original values.
                    ind1=findIndexWhere(sscPer, sscPer[i]);
                    if(ind1.Length>0)
                    {
                        for(int j=0;j<ind1.Length;j++) sscPerAux[ind1[j]]=num;
                        indexPer=AddTwoArrays(indexPer,ind1);
                        num++;
                    }                
                }
        
                // The offsets follow the same steps with their own counter num1 and their own
                // record indexOff, so the two label sequences do not affect each other.
                ind2=findIndexWhere(indexOff,i);
                if(sscOff[i]!=0 && ind2.Length==0)
                {
                    ind=findIndexWhere(sscOff, sscOff[i]);
                    if(ind.Length>0)
                    {
                        for(int j=0;j<ind.Length;j++) sscOffAux[ind[j]]=num1;
                        indexOff=AddTwoArrays(indexOff,ind);
                        num1++;
                    }
                }
            }
        }

        //*************************************************************
        //calculateError
        //*************************************************************

        public static void calculateError(double[,] pdiv, int[,] muxYx, double[,] muxPLL, int[] yx, double[] fout, double fin,  
                                  ref double[] errorppmYx, ref double[] foutNew )
        {
            // Works with nine slots for outputs, divided frequencies and targets. Output i uses
            // divider pdiv[0,i], mux setting muxYx[0,i] and target fout[yx[i]], and its error is
            // 1e6·(target − foutNew[i])/target. Example: target 100 and foutNew 99.9999 give 1
            // ppm; positions left out below stay 0.
            double[] errorppmYx1=new double[9];
            foutNew=new double[9];
            double[] fvco=new double[9];
            int c0=0;
            int c1=0;
            int c2=0;
            int j=0;
            int l=0;
            for(int i=0;i<9;i++)
            {
                foutNew[i]=0;//fout's array
                errorppmYx1[i]=0;
                fvco[i]=0;
            }
            // Output 0 comes straight from its divider: fin/pdiv[0,0], unless muxYx[0,0] is
            // nonzero and muxPLL[0,0] is 0, in which case muxPLL[0,1] is divided instead. A zero
            // divider gives 0 rather than a division.
            if(pdiv[0,0]!=0)
            { 
                if(muxYx[0,0]==0) foutNew[0]=fin/pdiv[0,0]; //PLL1 select
                else if(muxPLL[0,0]==0) foutNew[0]=muxPLL[0,1]/pdiv[0,0];
                else foutNew[0]=fin/pdiv[0,0]; 
            }
            else foutNew[0]=0;
            // fvco[0] keeps only the integer part of foutNew[0], since the value passes through
            // uint; output 1 reads it in the zero-divider branch below.
            fvco[0]=(uint)foutNew[0];
            errorppmYx=new double[pdiv.GetLength(1)];
            if(errorppmYx1[0]!=0) errorppmYx[0]=Math.Pow(10,6)*(errorppmYx1[0]-foutNew[0])/errorppmYx1[0];
            else errorppmYx[0]=0;  
            for(int i=1;i<pdiv.GetLength(1);i++)
            {
                if(pdiv[0,i]!=0)
                {
                    // Outputs are paired onto the rows of muxPLL: 1–2 use row 0, 3–4 row 1, 5–6
                    // row 2, and any higher output row 3.
                    switch(i)
                    {
                        case 1 : j=0; break;
                        case 2 : j=0; break;
                        case 3 : j=1; break;
                        case 4 : j=1; break;
                        case 5 : j=2; break;
                        case 6 : j=2; break;
                        default: j=3; break;
                    }

                    // When the row's first column is -1, the frequency is muxPLL[j,1]+1 divided by
                    // the output divider; otherwise it is fin divided by it. Example: muxPLL[j,1]
                    // = 199 and pdiv[0,i] = 4 give 50.
                    if(muxPLL[j,0]==-1) fvco[i]=(muxPLL[j,1]+1)/pdiv[0,i];
                    else fvco[i]=fin/pdiv[0,i]; 
                    // Odd outputs have a two-way choice. Mux 0 repeats an earlier output (output 0
                    // for output 1, output i-2 from output 3 on), and any other setting uses this
                    // output's own divided value.
                    if((i+1)%2==0) 
                    {
                        if(i==1) 
                        {
                            if(muxYx[0,1]==0) foutNew[1]=foutNew[0]; 
                            else foutNew[i]=fvco[1];
                        }
                        else 
                        {
                            if(muxYx[0,i]==0) foutNew[i]=foutNew[i-2];
                            else foutNew[i]=fvco[i];
                        }
                    }
                    else
                    {
                        //mux PLL1 select
                        if(muxYx[0,i]==0) c0=1;
                        if(muxYx[0,i]==1) c1=1;
                        if(muxYx[0,i]==2) c2=1;
                        // Even outputs have a three-way choice. Mux 0 repeats output i-3 (output 0
                        // for output 2), mux 1 takes the divided value two places back (fvco[1]
                        // for output 2), and mux 2 takes their own. Any other mux value leaves the
                        // output at 0, because all three flags stay 0.
                        if(i==2)
                        {
                            foutNew[2]=c0*foutNew[0]+c1*fvco[1]+c2*fvco[2];
                        }
                        else
                        {
                            foutNew[i]=c0*foutNew[i-3]+c1*fvco[i-2]+c2*fvco[i];
                        }
                        //reinitialize mux PLL1 select  
                        c0=0;
                        // The flags are cleared after each even output, so one output's selection
                        // never carries into the next.
                        c1=0;
                        c2=0;
                    }
        
                    //calculate error
                    if(i<fout.Length)
                    {
                        // yx maps output i to the index of its requested frequency in fout;
                        // outputs at or beyond fout.Length get an error of 0.
                        errorppmYx1[i]=fout[yx[i]];
                        errorppmYx[i]=Math.Pow(10,6)*((errorppmYx1[i]-foutNew[i])/errorppmYx1[i]);
                    }
                    else errorppmYx[i]=0;   
                }
                else
                {
                    // With a zero divider an output is evaluated only when it is assigned (yx[i]
                    // not -1); otherwise its frequency and error stay 0. Its own fvco slot is
                    // never filled on this path, so a selection pointing at it yields 0.
                    if(yx[i]!=-1)        
                    {
                        // Here i is 1, since the loop starts at 1. Mux 1 takes fvco[1], still 0,
                        // and mux 0 takes fvco[0], the truncated output-0 frequency.
                        if(i<2)
                        {    
                            //mux PLL1 select
                            if(muxYx[0,i]==1) c0=1;
                            if(muxYx[0,i]==0) c1=1;
                            if(i==0) {foutNew[i]=c0*fvco[i]+c1*fin;
                                      errorppmYx1[i]=fout[yx[i]];
                                      errorppmYx[i]=Math.Pow(10,6)*((errorppmYx1[i]-foutNew[i])/errorppmYx1[i]);}
                            else 
                            {
                                if(i==1) {foutNew[i]=c0*fvco[i]+c1*fvco[i-1]; 
                                          errorppmYx1[i]=fout[yx[i]];
                                          errorppmYx[i]=Math.Pow(10,6)*((errorppmYx1[i]-foutNew[i])/errorppmYx1[i]);}
                            }
                            //reinitialize mux PLL1 select 
                            c0=0;        
                            c1=0;
                        }
                        else
                        {
                            // Odd outputs from 3 up: mux 1 takes this output's fvco, mux 0 the
                            // fvco two places back, and any other value leaves foutNew[i] at 0.
                            if((i+1)%2==0) 
                            {
                                if(muxYx[0,i]==1) foutNew[i]=fvco[i];
                                if(muxYx[0,i]==0) foutNew[i]=fvco[i-2];
                                errorppmYx1[i]=fout[yx[i]];
                                errorppmYx[i]=Math.Pow(10,6)*((errorppmYx1[i]-foutNew[i])/errorppmYx1[i]);
                            }
                            else
                            {
                                //mux PLL1 select
                                if(i==2) l=1; else l=2;
                                // Even outputs choose among the fvco one back, the fvco l back, or
                                // their own fvco.
                                if((i+1)%2!=0) 
                                {
                                    // Unlike the nonzero-divider branch, mux 1 here picks
                                    // fvco[i-1] and mux 0 picks fvco[i-l]. For output 2 both point
                                    // at fvco[1], while for output 4 mux 0 reaches fvco[2] and mux
                                    // 1 fvco[3].
                                    if(muxYx[0,i]==1) c0=1;
                                    if(muxYx[0,i]==0) c1=1;
                                    if(muxYx[0,i]==2) c2=1;
                                    foutNew[i]=c0*fvco[i-1]+c1*fvco[i-l]+c2*fvco[i];
                                    errorppmYx1[i]=fout[yx[i]];
                                    errorppmYx[i]=Math.Pow(10,6)*((errorppmYx1[i]-foutNew[i])/errorppmYx1[i]);

                                    //reinitialize mux PLL1 select 
                                    c0=0;        
                                    c1=0;
                                    c2=0;
                                }
                            }
                        }
                    } 
                }
            }
        }

        //*************************************************************
        //recoverOriginalArrayValues
        //The difference in the arrays is determined. The difference in 
        //the arrays column is performed through the xor function between
        //the neighbor arrays and the maximum repeated element. 
        //The values that were changed and the has a repeated element
        //major to 1, are recovered
        //*************************************************************

        public static void recoverOriginalArrayValues(ref int[] yx, int[] yx0, double[] foutNew, double[] fout0,
                                                  int[] SscComb, int[] sscPer, int[] sscOff)
        {
            // fout1 is a scratch copy of fout0 whose matched entries get zeroed. yx1 holds (yx+1)
            // xor (yx0+1), which is nonzero exactly where yx and yx0 differ.
            double[] fout1=new double[fout0.Length];
            int[] yx1=new int[yx.Length];
            int sscref=-1;
            for(int i=0;i<fout0.Length;i++) fout1[i]=fout0[i];
            for(int i=0;i<yx.Length;i++) yx1[i]=(yx[i]+1)^(yx0[i]+1);

            int[] ind1=findIndexWhereGreater(yx1,0);//yx1 indexes greater than 0 difference column value
            int[] indV=new int[yx.Length];  
            int[] muxPLL1_0=new int[yx.Length];  
            int[] muxPLL1=new int[yx.Length];  

            // indV marks the positions that changed; the next loop uses it as a 0/1 multiplier.
            indV=matlabXor(yx,yx0);//1 where the xor is not zero
            for(int i=0;i<indV.Length;i++)
            {
                // Example: yx0[i] = 3 with indV 1 gives (4·1)-1 = 3, and with indV 0 gives -1, so
                // only changed positions keep a value.
                muxPLL1_0[i]=(yx0[i]+1)*indV[i]-1;
                muxPLL1[i]=(yx[i]+1)*indV[i]-1;
            }
         
            // ind2 and ind3 list the changed positions whose old and new values, respectively, are
            // not -1.
            int[] ind2=findIndexWhereNot(muxPLL1_0,-1);//indexes value not equat to 0 
            int[] ind3=findIndexWhereNot(muxPLL1,-1);//indexes value not equat to 0 

            int[] ind4=new int[0];
            int[] ind5=new int[0];
            int[] ind6=new int[0];
            int[] ind7=new int[0];
            int[] ind8=new int[0];
            int[] ind9=new int[0];
            int[] ind10=new int[0];

            // valuesX1 gathers the old values at changed positions followed by the new ones, and
            // unique reduces them to the distinct values in ind7.
            int[] valuesX1=new int[ind2.Length+ind3.Length];
            for(int i=0;i<ind2.Length;i++) valuesX1[i]=yx0[ind2[i]];
            for(int i=ind2.Length;i<ind2.Length+ind3.Length;i++)valuesX1[i]=yx[ind3[i-ind2.Length]];
            WizardForm.unique(valuesX1,ref ind7, ref ind8);

            // Example: yx {0,2,1} and yx0 {0,1,1} differ only at position 1, where the old value
            // is 1 and the new value 2. Since 2 occurs only among the new values, ind6 becomes {1}
            // and ind10 {2}.
            if(ind7.Length>0)
            {
                // valuesX1 is reused to hold only the old values. A distinct value absent from
                // them occurs only among the new values, and the first position where yx now
                // carries it goes into ind5.
                valuesX1=new int[ind2.Length];
                for(int i=0;i<ind7.Length;i++)
                {
                    for(int j=0;j<ind2.Length;j++)valuesX1[j]=muxPLL1_0[ind2[j]];
            
                    if(findIndexWhere(valuesX1,ind7[i]).Length==0)
                    {
                        ind4=WizardForm.AddTwoArrays(ind4,ind7[i]); //values without repeats

                        ind9=findIndexWhere(muxPLL1,ind7[i]);//ind9 index where muxPLL1 is equal to the value
                        if(ind9.Length>0)
                        {
                            ind5=AddTwoArrays(ind5,ind9[0]); //indexes with the values without repeats
                        }
                    }
                }
                // Those positions are put in ascending order through the index order
                // bubbleSortIndex returns, and ind10 takes yx at each of them.
                int[] indAux=new int[ind5.Length];
                for(int i=0;i<ind5.Length;i++) indAux[i]=ind5[i];//ascend order ind on ind5
                int[] ii=bubbleSortIndex(indAux,"ascend");
                ind6=new int[ii.Length];//indexes in ascend order
                for(int i=0;i<ind6.Length;i++) ind6[i]=ind5[ii[i]];
                ind10=new int[ind6.Length];
                for(int i=0;i<ind10.Length;i++) ind10[i]=yx[ind6[i]];
                ind8=findIndexWhereNot(ind10,-1); 
            }
            else 
            {
                ind8=new int[0];
            }
            if(ind8.Length>0)
            { 
                for(int i=0;i<ind10.Length;i++)
                {
                    // Each new-only value is used as an output index into foutNew, and fout1 is
                    // searched for that exact frequency. Among the matches, the first whose
                    // sscPer/sscOff equal SscComb[0]/SscComb[1] is taken.
                    int[] indM=findIndexWhere(fout1,foutNew[ind10[i]]);
                    sscref=-1;
                    for(int j=0;j<indM.Length;j++)
                    {
                        if(sscref==-1 && SscComb[0]==sscPer[indM[j]] && SscComb[1]==sscOff[indM[j]]) 
                        {
                             sscref=indM[j];

                        }
                    }
                    // The matched fout index replaces the assignment at that position. Its fout1
                    // entry is zeroed, so a later position cannot take the same target unless it
                    // searches for a frequency of 0. With no match, yx there is left as it was.
                    if(sscref>-1)
                    {
                        yx[ind6[i]]=sscref; 
                        fout1[sscref]=0;
                    } 
                }
            }
        }

        //*************************************************************
        //Reorder rows of fvcoPerPLL, yxPerPLL matrix in order 
        // to eliminate NaN and have the rows compacted as much as 
        // possible
        //*************************************************************

         public static void reorderCombinationRows(int[,] yxPerPLLa, int[,] fvcoPerPLLa, 
                                            ref int[,] yxPerPLLr, ref int[,] fvcoPerPLLr)
        {
            // Keeps the two matrices row-aligned throughout: each row kept or moved in yxPerPLLa
            // is kept or moved the same way in fvcoPerPLLa, and both outputs are new matrices.
            // Reassigning yxPerPLLa and fvcoPerPLLa below changes only the local parameters, since
            // they are not passed by ref.
            int[] ind1=new int[0];
            int[] ind2=new int[0];
            int[] x=new int[0];
            int[] x1=new int[0];
            int[] ind3=new int[0];
            int[] ind4=new int[0];
            int[] ind5=new int[0];
            int[] ind6=new int[0];
            int[] ind7=new int[0];
            int[,] yxPerPLLaux=new int[0,0];
            int[,] fvcoPerPLLaux=new int[0,0];
            int[,] yxPerPLLaux1=new int[0,0];
            int[,] fvcoPerPLLaux1=new int[0,0];
            int[,] yxPerPLLaux2=new int[0,0];
            int[] yx=new int[yxPerPLLa.GetLength(1)];
            int[] vA=new int[yxPerPLLa.GetLength(1)];
            int[] indA=new int[0];
            // Each row is copied into vA, passed to bubbleSortIndex, then appended by reallocating
            // yxPerPLLaux one row taller and copying the old rows across. The first pass grows it
            // from 0×0, and a matrix with no columns appends nothing.
            for(int i=0;i<yxPerPLLa.GetLength(0);i++)
            {
                for(int j=0;j<yxPerPLLa.GetLength(1);j++) vA[j]=yxPerPLLa[i,j];
                indA=bubbleSortIndex(vA,"descend");
            
                if(vA.Length>0)
                { 
                    yxPerPLLaux1=new int[yxPerPLLaux.GetLength(0),yxPerPLLaux.GetLength(1)];
                    for(int r=0;r<yxPerPLLaux.GetLength(0);r++)
                    {
                        for(int s=0;s<yxPerPLLaux.GetLength(1);s++) yxPerPLLaux1[r,s]=yxPerPLLaux[r,s];
                    }
                    yxPerPLLaux=new int[yxPerPLLaux.GetLength(0)+1,vA.Length];
                    for(int r=0;r<yxPerPLLaux1.GetLength(0);r++)
                    {
                        for(int s=0;s<yxPerPLLaux1.GetLength(1);s++) yxPerPLLaux[r,s]=yxPerPLLaux1[r,s];
                    }
                    for(int j=0;j<yxPerPLLaux.GetLength(1);j++) yxPerPLLaux[yxPerPLLaux.GetLength(0)-1,j]=vA[j];
                }
            }
            // yxPerPLLaux2 is a separate copy because unique writes its distinct rows back into
            // yxPerPLLaux by ref.
            yxPerPLLaux2=new int[yxPerPLLaux.GetLength(0),yxPerPLLaux.GetLength(1)];
            for(int r=0;r<yxPerPLLaux.GetLength(0);r++)
            {
                for(int s=0;s<yxPerPLLaux.GetLength(1);s++) yxPerPLLaux2[r,s]=yxPerPLLaux[r,s];
            }
            //unique rows to find the rows with repeated values
            WizardForm.unique(yxPerPLLaux2, "rows", ref yxPerPLLaux, ref ind4);
            // ind4 holds a source row index for each distinct row, so taking fvcoPerPLLa rows by
            // ind4 keeps the two matrices aligned.
            fvcoPerPLLaux=new int[ind4.Length,fvcoPerPLLa.GetLength(1)];
            for(int r=0;r<ind4.Length;r++)
            {
                for(int s=0;s<fvcoPerPLLa.GetLength(1);s++) fvcoPerPLLaux[r,s]=fvcoPerPLLa[ind4[r],s];
            }

            yxPerPLLa=new int[yxPerPLLaux.GetLength(0),yxPerPLLaux.GetLength(1)];
            for(int r=0;r<yxPerPLLa.GetLength(0);r++)
            {
                for(int s=0;s<yxPerPLLa.GetLength(1);s++) yxPerPLLa[r,s]=yxPerPLLaux[r,s];
            }

            fvcoPerPLLa=new int[fvcoPerPLLaux.GetLength(0),fvcoPerPLLaux.GetLength(1)];
            for(int r=0;r<fvcoPerPLLa.GetLength(0);r++)
            {
                for(int s=0;s<fvcoPerPLLa.GetLength(1);s++) fvcoPerPLLa[r,s]=fvcoPerPLLaux[r,s];
            }
        
            // ind1 and ind2 come from findIndexWhereNot over the whole matrix; if no entry differs
            // from -1, the deduplicated matrices are returned as they are.
            findIndexWhereNot(yxPerPLLa,-1,ref ind1, ref ind2);
            if(ind1.Length!=0)
            {
                WizardForm.unique(ind2,ref x,ref x1);
                int[] refD=new int[x1.Length-1];
                // refD holds the gap between consecutive x1 entries minus one, and ind5 combines
                // x1[0] with those gaps. Example: x1 {0,3,4} gives refD {2,0}, and ind5 holds 0, 2
                // and 0.
                for(int r=1;r<x1.Length;r++)
                {
                    refD[r-1]=x1[r]-x1[r-1]-1;
                }
                ind5=new int[AddTwoArrays(x1[0],refD).Length];
                ind5=AddTwoArrays(x1[0],refD);
 
                int[,] yxPerPLLb=new int[1,sum(yxPerPLLa).Length];
                for(int r=0;r<sum(yxPerPLLa).Length;r++) yxPerPLLb[0,r]=sum(yxPerPLLa)[r];
                findIndexWhere(yxPerPLLb,-1,ref ind3, ref ind4);
                WizardForm.unique(ind4,ref ind6,ref ind7);
                int[] vA1=new int[ind5.Length];
                int[] indA1=new int[ind5.Length];
                for(int r=0;r<vA1.Length;r++)vA1[r]=ind5[r];
                // Rows are then ordered by ind5 in descending order, with each sorted position
                // mapped through x to the yxPerPLLa row that is copied.
                indA1=bubbleSortIndex(vA1,"descend");
                int[] vA2=new int[indA1.Length];
                for(int r=0;r<indA1.Length;r++) vA2[r]=x[indA1[r]];//ascend x index 
                for(int r=0;r<indA1.Length;r++) indA1[r]=vA2[r];//ascend x index 
                // Both outputs keep the full size of the deduplicated matrices; rows past
                // x1.Length keep what InitIntMatrix put there.
                yxPerPLLaux=new int[yxPerPLLa.GetLength(0),yxPerPLLa.GetLength(1)];
                fvcoPerPLLaux=new int[fvcoPerPLLa.GetLength(0),fvcoPerPLLa.GetLength(1)];
                WizardForm.InitIntMatrix(ref yxPerPLLaux);
                WizardForm.InitIntMatrix(ref fvcoPerPLLaux);
                for(int r=0;r<x1.Length;r++) 
                {
                    for(int c=0;c<yxPerPLLa.GetLength(1);c++) yxPerPLLaux[r,c]=yxPerPLLa[indA1[r],c];
                    for(int c=0;c<fvcoPerPLLa.GetLength(1);c++) fvcoPerPLLaux[r,c]=fvcoPerPLLa[indA1[r],c];
                }
            }
            yxPerPLLr=new int[yxPerPLLaux.GetLength(0),yxPerPLLaux.GetLength(1)];
            for(int r=0;r<yxPerPLLaux.GetLength(0);r++)
            {
                for(int s=0;s<yxPerPLLaux.GetLength(1);s++) yxPerPLLr[r,s]=yxPerPLLaux[r,s];
            }
            fvcoPerPLLr=new int[fvcoPerPLLaux.GetLength(0),fvcoPerPLLaux.GetLength(1)];
            for(int r=0;r<fvcoPerPLLaux.GetLength(0);r++)
            {
                for(int s=0;s<fvcoPerPLLaux.GetLength(1);s++) fvcoPerPLLr[r,s]=fvcoPerPLLaux[r,s];
            }
        }

        //*************************************************************
        //determina the SSC combination most repeated for yx0
        //*************************************************************

        public static void sscAtYx(int[,] indexSSCComb, int[] yxIndexOriginal, 
                                   ref int[,] indexSSCCombAtyx, ref int[,] nnzYxPerSSCComb, 
                                   ref int[] yx0riginalMaxRep, ref int sscIndex, ref int[] yxNotUsed)
        {
            // Each value of yxIndexOriginal found in indexSSCComb is added to the matching row of
            // indexSSCCombAtyx. The row with the most entries then gives sscIndex, and its entries
            // become yx0riginalMaxRep.
            indexSSCCombAtyx=new int[indexSSCComb.GetLength(0),indexSSCComb.GetLength(1)];
            WizardForm.InitIntMatrix(ref indexSSCCombAtyx);
            int[] ind1=new int[0];
            int[] indAtyxi=new int[0];
            int[] ind2=new int[0];
            int[] ind3=new int[0];
            int max1=0;
            for(int i=0;i<yxIndexOriginal.Length;i++)
            {
                if(findIndexWhere(indexSSCComb,yxIndexOriginal[i]).Length>0)
                {
                    // The first output of translateUniqueIndexFirst, minus one, is used as the
                    // zero-based row of the first match.
                    WizardForm.translateUniqueIndexFirst(findIndexWhere(indexSSCComb,yxIndexOriginal[i]),
                                                         indexSSCComb.GetLength(0),ref ind2, ref ind3);
                    if(ind2.Length>0)//index output for translateUniqueIndexFirst
                    {
                        // The row keeps its width: its first width-1 entries are combined with the
                        // new value, so its last entry is dropped each time.
                        indAtyxi=new int[indexSSCCombAtyx.GetLength(1)-1];
                        for(int x=0;x<indexSSCCombAtyx.GetLength(1)-1;x++) indAtyxi[x]=indexSSCCombAtyx[ind2[0]-1,x];
                        ind1=new int[indAtyxi.Length];
                        for(int x=0;x<ind1.Length;x++) ind1[x]=indAtyxi[x];
                        indAtyxi=AddTwoArrays(yxIndexOriginal[i],ind1);
                        for(int x=0;x<indexSSCCombAtyx.GetLength(1);x++) indexSSCCombAtyx[ind2[0]-1,x]=indAtyxi[x];
                    }
                }
            }
            // nnzYxPerSSCComb gets one count per row from NNZ, and GetMax returns the largest
            // count with its position in sscIndex.
            nnzYxPerSSCComb=new int[1,indexSSCCombAtyx.GetLength(1)];
            for(int i=0;i<indexSSCCombAtyx.GetLength(0);i++) 
            {
                nnzYxPerSSCComb[0,i]=NNZ(indexSSCCombAtyx,i);
            }

            WizardForm.GetMax(nnzYxPerSSCComb,ref max1,ref sscIndex);
            ind1=new int[indexSSCCombAtyx.GetLength(1)];
            for(int i=0;i<indexSSCCombAtyx.GetLength(1);i++) {
                ind1[i]=indexSSCCombAtyx[sscIndex,i];
            }
            // yx0riginalMaxRep keeps the entries of the winning row that are not -1, in row order.
            indAtyxi=new int[findIndexWhereNot(ind1,-1).Length];
            indAtyxi=findIndexWhereNot(ind1,-1);
            yx0riginalMaxRep=new int[findIndexWhereNot(ind1,-1).Length];
            for(int j=0;j<yx0riginalMaxRep.Length;j++) yx0riginalMaxRep[j]=indexSSCCombAtyx[sscIndex,indAtyxi[j]];

            // Walking the transpose row by row visits indexSSCComb column by column. Entries other
            // than -1 are counted first to size yxNotUsed, then copied in that order.
            int[,] uniqueSSCcondTr=new int[indexSSCComb.GetLength(1),indexSSCComb.GetLength(0)];
            int nnzYx=0;
            WizardForm.matrixTranspose(indexSSCComb,ref uniqueSSCcondTr);
            for(int i=0;i<uniqueSSCcondTr.GetLength(0);i++)
            {
                for(int y=0;y<uniqueSSCcondTr.GetLength(1);y++) if(uniqueSSCcondTr[i,y]!=-1) nnzYx++;
            }
            yxNotUsed=new int[nnzYx];
            nnzYx=0;
            for(int i=0;i<uniqueSSCcondTr.GetLength(0);i++)
            {
                for(int y=0;y<uniqueSSCcondTr.GetLength(1);y++) 
                {
                    if(uniqueSSCcondTr[i,y]!=-1) 
                    {
                        yxNotUsed[nnzYx]=uniqueSSCcondTr[i,y];
                        nnzYx++;
                    }
                }
            }
            double[] valuesNoFoundArr=new double[0];
            int[] valuesRemovedIndxArr=new int[0];
            // removeValuesFromArray then drops every value the winning row holds. ind is a
            // separate copy because yxNotUsed is also the ref output.
            int[] ind=new int[yxNotUsed.Length];
            for(int i=0;i<yxNotUsed.Length;i++) ind[i]=yxNotUsed[i];
            WizardForm.removeValuesFromArray(ind,yx0riginalMaxRep,
                                    ref yxNotUsed,ref valuesRemovedIndxArr,ref valuesNoFoundArr);
        }

        //*************************************************************
        //translateUniqueIndexFirst translates the indexes that are from
        //unique(z,"first",...) combination table to yxPerPLL matrix and
        //fvcoperPLL values matrix
        //*************************************************************

        public static void translateUniqueIndexFirst(int[] originalIndex, int maxRow, ref int[] columnIndex, 
            ref int[] rowIndex)
        {
            // Both branches give (k mod maxRow)+1 in columnIndex and floor(k/maxRow)+1 in rowIndex
            // for a zero-based k. Example with maxRow 3: k = 5 gives 3 and 2, k = 4 gives 2 and 2,
            // and k = 0 gives 1 and 1. maxRow must not be 0, since the integer % would throw.
            columnIndex=new int[originalIndex.Length];
            rowIndex=new int[originalIndex.Length];
            for(int i=0;i<originalIndex.Length;i++)
            {
                if((originalIndex[i]+1)%maxRow==0) 
                {
                    columnIndex[i]=maxRow;
                    rowIndex[i]=(int)Math.Floor((decimal)(originalIndex[i]+1)/(decimal)maxRow);
                }
                else 
                {
                    columnIndex[i]=originalIndex[i]+1-((originalIndex[i]+1)/maxRow)*maxRow;
                    rowIndex[i]=(int)Math.Floor((decimal)(originalIndex[i]+1)/(decimal)maxRow)+1;
                }
            }
        }

        //*************************************************************
        //removeIndexFromArray remove/add index from array 
        //*************************************************************

        public static void removeIndexFromArray(double[] oldArray, int[] indexArray, 
            ref double[] newArray)
        {
            // Positions named in indexArray are marked -1 in a list of all positions, and the rest
            // are copied across in their original order, so duplicates in indexArray do no harm.
            // Every entry must be a valid position of oldArray. Example: {10,20,30,40} with
            // indexArray {1,3} gives {10,30}.
            int[] indRemove=new int[oldArray.Length]; 
            for(int i=0;i<oldArray.Length;i++) indRemove[i]=i;//fill with index original
            for(int i=0;i<indexArray.Length;i++) indRemove[indexArray[i]]=-1;//fill old array with -1 to help removing them
            int[] indRemove1=new int[indRemove.Length];
            for(int i=0;i<indRemove1.Length;i++) indRemove1[i]=indRemove[i];
            indRemove=findIndexWhereGreater(indRemove1,-1);
            newArray=new double[indRemove.Length];
            for(int i=0;i<indRemove.Length;i++) newArray[i]=oldArray[indRemove[i]];
        }

        //*************************************************************
        //removeValuesFromArray remove/add index from array.
        //valuesRemovedIndxArr=all index that are removed; when removing start 
        //from the end, remove and movee to start.
        //*************************************************************

        public static void removeValuesFromArray(double[] array0, double[] valuesArray, ref double[] arrayFiltered, ref int[] valuesRemovedIndxArr,
                                                 ref double[] valuesNoFoundArr)
        {
            // Removes every occurrence of each distinct value in valuesArray from a copy of
            // array0. valuesRemovedIndxArr records positions in array0 itself, not in the
            // shrinking copy, and values with no occurrence go to valuesNoFoundArr. Example:
            // array0 {5,7,5,9} with values {5,4} gives {7,9}, removed positions 0 and 2, and 4 not
            // found.
            valuesRemovedIndxArr=new int[0];
            valuesNoFoundArr=new double[0];
            int[] ind=new int[0];
            int[] ind1=new int[0];
            int[] indexarr=new int[1];
            double[] array1Aux=new double[array0.Length];
            double[] array1Aux0=new double[array0.Length];
            for(int i=0;i<array1Aux.Length;i++) array1Aux[i]=array0[i];
            double[] valuesArray1=new double[valuesArray.Length];
            double[] valuesArray2=new double[0];
            for(int i=0;i<valuesArray.Length;i++) valuesArray1[i]=valuesArray[i];
            // unique runs on a copy and its distinct values replace the local valuesArray, so a
            // value repeated in the input is handled once; the caller's array variable is not
            // reassigned.
            WizardForm.unique(valuesArray1,ref valuesArray, ref valuesArray2);
                   
            for(int i=0;i<valuesArray.Length;i++)
            { 
                ind=new int[findIndexWhere(array1Aux,valuesArray[i]).Length];
                ind=findIndexWhere(array1Aux,valuesArray[i]);
                if(ind.Length>0)
                {
                    // The loop runs once per occurrence, and each pass searches again and removes
                    // only the first remaining one, since positions shift after every removal.
                    for(int j=0;j<ind.Length;j++)
                    {
                        ind1=findIndexWhere(array1Aux,valuesArray[i]);
                        indexarr[0]=ind1[0];
                        array1Aux0=new double[array1Aux.Length];
                        for(int c=0;c<array1Aux.Length;c++) array1Aux0[c]=array1Aux[c];
                        removeIndexFromArray(array1Aux0,indexarr, ref array1Aux);
                    }
                    // Positions are looked up in array0, so they stay valid for the caller however
                    // many removals came first.
                    valuesRemovedIndxArr=AddTwoArrays(valuesRemovedIndxArr,
                        WizardForm.findIndexWhere(array0,valuesArray[i]));
                }
                else 
                {
                    valuesNoFoundArr=AddTwoArrays(valuesArray[i],valuesNoFoundArr);
                }
            }
            //output:
            arrayFiltered=new double[array1Aux.Length];
            for(int i=0;i<array1Aux.Length;i++) arrayFiltered[i]=array1Aux[i];
            int[] valuesRemovedIndxArr1=new int[valuesRemovedIndxArr.Length];
            for(int i=0;i<valuesRemovedIndxArr.Length;i++) valuesRemovedIndxArr1[i]=valuesRemovedIndxArr[i];
            valuesRemovedIndxArr1=bubbleSortIndex(valuesRemovedIndxArr, "ascend");
        }

        public static void removeValuesFromArray(int[] array0, int[] valuesArray, ref int[] arrayFiltered, ref int[] valuesRemovedIndxArr,
                                                 ref double[] valuesNoFoundArr)
        {
            // Same steps as the double overload, with int values and positions.
            valuesRemovedIndxArr=new int[0];
            valuesNoFoundArr=new double[0];
            int[] ind=new int[0];
            int[] ind1=new int[0];
            int[] indexarr=new int[1];
            int[] array1Aux=new int[array0.Length];
            int[] array1Aux0=new int[array0.Length];
            double[] array1Aux01=new double[array1Aux.Length];
            double[] array1Aux1=new double[array0.Length];
            for(int i=0;i<array1Aux.Length;i++) array1Aux[i]=array0[i];
            int[] valuesArray1=new int[valuesArray.Length];
            int[] valuesArray2=new int[0];
            for(int i=0;i<valuesArray.Length;i++) valuesArray1[i]=valuesArray[i];
            WizardForm.unique(valuesArray1,ref valuesArray, ref valuesArray2);
                   
            for(int i=0;i<valuesArray.Length;i++)
            { 
                ind=new int[findIndexWhere(array1Aux,valuesArray[i]).Length];
                ind=findIndexWhere(array1Aux,valuesArray[i]);
                if(ind.Length>0)
                {
                    for(int j=0;j<ind.Length;j++)
                    {
                        ind1=findIndexWhere(array1Aux,valuesArray[i]);
                        indexarr[0]=ind1[0];
                        array1Aux0=new int[array1Aux.Length];
                        for(int c=0;c<array1Aux.Length;c++) array1Aux0[c]=array1Aux[c];

                        // removeIndexFromArray takes doubles, so the array is converted there and
                        // back; every int is exactly representable as a double, so the cast at the
                        // end restores the same values.
                        array1Aux01=new double[array1Aux0.Length];
                        for(int c=0;c<array1Aux0.Length;c++) array1Aux01[c]=array1Aux0[c];
                        array1Aux1=new double[array1Aux.Length];
                        for(int c=0;c<array1Aux.Length;c++) array1Aux1[c]=array1Aux[c];
                        removeIndexFromArray(array1Aux01,indexarr, ref array1Aux1);
                        array1Aux=new int[array1Aux1.Length];
                        for(int c=0;c<array1Aux1.Length;c++) array1Aux[c]=(int)array1Aux1[c];
                    }
                    valuesRemovedIndxArr=AddTwoArrays(valuesRemovedIndxArr,
                        WizardForm.findIndexWhere(array0,valuesArray[i]));
                }
                else 
                {
                    // Values not found are stored as doubles in valuesNoFoundArr.
                    valuesNoFoundArr=AddTwoArrays((double)valuesArray[i],valuesNoFoundArr);
                }
            }
            //output
            arrayFiltered=new int[array1Aux.Length];
            for(int i=0;i<array1Aux.Length;i++) arrayFiltered[i]=array1Aux[i];
            int[] valuesRemovedIndxArr1=new int[valuesRemovedIndxArr.Length];
            for(int i=0;i<valuesRemovedIndxArr.Length;i++) valuesRemovedIndxArr1[i]=valuesRemovedIndxArr[i];
            valuesRemovedIndxArr1=bubbleSortIndex(valuesRemovedIndxArr, "ascend");
        }

        //*************************************************************
        //seaching SSC combinations that repeat in array with no repeats
        //in a 2 row array
        //*************************************************************

        public static void sscFilterConditions(int[] yxsscPer, int[] yxsscOff, ref int[,] indexSSCComb, ref int[,] uniqueSSCComb)
        {
            // Pairs sscPer and sscOff by position, finds the distinct pairs, and lists for each
            // pair the positions that carry it. Example: sscPer {1,1,2} and sscOff {3,3,3} give
            // pairs (1,3), (1,3) and (2,3). The row for (1,3) lists 0 and 1, the row for (2,3)
            // lists 2, and the rest of each row keeps the InitIntMatrix fill.
            int[,] uniqueYxSSC=new int[2,yxsscPer.Length];
            int[,] uniqueYxSSCc=new int[0,0];
            int[] indexComb=new int[0];
            int[] ind=new int[0];
            int[,] comb=new int[0,0];
            int ctrl=0;
            for(int i=0;i<yxsscPer.Length;i++) 
            {
                uniqueYxSSC[0,i]=yxsscPer[i];
                uniqueYxSSC[1,i]=yxsscOff[i];
            } 
            // The transpose turns the two rows into one row per position, so unique with "rows"
            // compares (sscPer, sscOff) pairs.
            matrixTranspose(uniqueYxSSC,ref uniqueYxSSCc);
            unique(uniqueYxSSCc,"rows",ref uniqueSSCComb);

            // Each row has one slot per position, so a free slot remains even if every position
            // matches the same combination.
            indexSSCComb=new int[uniqueSSCComb.GetLength(0),uniqueYxSSCc.GetLength(0)];
            WizardForm.InitIntMatrix(ref indexSSCComb);
            for(int i=0;i<uniqueSSCComb.GetLength(0);i++)
            {
                for(int j=0;j<uniqueYxSSCc.GetLength(0);j++)
                {
                    ctrl=0;
                    // The comparison covers only the columns both matrices have.
                    if(uniqueYxSSCc.GetLength(1)<uniqueSSCComb.GetLength(1))
                    {
                        for(int ii=0;ii<uniqueYxSSCc.GetLength(1);ii++)
                        {
                            if(uniqueYxSSCc[j,ii]!=uniqueSSCComb[i,ii]) ctrl=1;
                        }
                    }
                    else 
                    {
                        for(int ii=0;ii<uniqueSSCComb.GetLength(1);ii++)
                        {
                            if(uniqueYxSSCc[j,ii]!=uniqueSSCComb[i,ii]) ctrl=1;
                        }
                    }
                    if(ctrl==0) 
                    {
                        indexComb=new int[indexSSCComb.GetLength(1)];
                        for(int ii=0;ii<indexSSCComb.GetLength(1);ii++) indexComb[ii]=indexSSCComb[i,ii];
                        // Matching positions fill the row from the left in increasing order of j,
                        // each taking the first slot that still holds -1.
                        ind=findIndexWhere(indexComb,-1);
                        indexSSCComb[i,ind[0]]=j;
                    }
                }
            }
        }
        #endregion

    }
}
