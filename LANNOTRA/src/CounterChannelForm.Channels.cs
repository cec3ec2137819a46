/*
 * Handles the per-channel controls of an eight-channel counter form. Most handlers read the
 * channel number from the sender's Tag, update a cache or bit array, and send a write through
 * Protocol or CFProtocol over the shared gIO. When the write succeeds they read the value back, so
 * the controls show what the device reports. Mode changes keep even/odd channel pairs in step for
 * the two-channel modes, then call GetChannelConfig, which caches the code in useChTypeCode and
 * lets ReArrangeUI enable the controls that fit it. Bit settings are packed into one mask with bit
 * i for channel i, and their readers unpack it and set the controls with activated cleared.
 */
using System;
using System.Windows.Forms;


namespace LANNOTRA
{
	public partial class CounterChannelForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Handles a mode combo change by turning the combo index into a type code and writing it
        /// only when it differs from the code cached in useChTypeCode. A two-channel code is
        /// written to both channels of the even/odd pair, and leaving one resets both channels too.
        /// Switching between counter and frequency writes only the selected channel.
        /// </summary>
        private void SetChCntMode(object sender, EventArgs e)
        {
            // The readers below clear activated while they set controls; while it is false the
            // change is ignored and nothing is sent.
            if (activated)
            {
                short chIndex = 0;
                ComboBox[] cboChMode = { cboChMode0, cboChMode1, cboChMode2, cboChMode3, cboChMode4, cboChMode5, cboChMode6, cboChMode7 };
                // The Tag holds the channel number and indexes both the local combo array and
                // useChTypeCode, so a Tag that is not a number from 0 to 7 throws here.
                chIndex = short.Parse((sender as ComboBox).Tag.ToString());
                short SelectIndex = (short)cboChMode[chIndex].SelectedIndex;
                // This is the code last read by GetChannelConfig. A cached value outside the five
                // known codes matches no inner case, so nothing is written for it whatever is
                // selected.
                byte curChannelMode = useChTypeCode[chIndex];

                // Err keeps only the result of the last write made. When nothing needs writing it
                // stays 0, and the pair is still re-read at the end.
                short Err = 0;
                CmdDebug cmdDebug = new CmdDebug("SetChCounterMode");
                switch (SelectIndex)
                {
                    case 0: // Counter32
                        // Already in counter mode (0x50) nothing is sent. From frequency only this
                        // channel is written, while from any two-channel code both channels of the
                        // pair go back to counter.
                        switch (curChannelMode)
                        {
                            case 0x50:
                                break;
                            case 0x51:
                                Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x50);//(0101 0000) Counter32
                                break;
                            case 0x54:
                            case 0x55:
                            case 0x56:
                                // Pairs are (0,1), (2,3), (4,5) and (6,7): an even channel pairs
                                // with the next one, an odd one with the previous one, and the
                                // lower channel is written first. For channel 5 the writes go to
                                // 4, then 5.
                                if (chIndex % 2 == 0)
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x50);//(0101 0000) Counter32
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex + 1), 0x50);//(0101 0000) Counter32
                                }
                                else
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex - 1), 0x50);//(0101 0000) Counter32
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x50);//(0101 0000) Counter32
                                }
                                break;
                        }
                        break;
                    case 1: // Frequency
                        // Already in frequency mode (0x51) nothing is sent. From counter only this
                        // channel changes, while a two-channel code sends both pair channels to
                        // frequency.
                        switch (curChannelMode)
                        {
                            case 0x50:
                                Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x51);//(0101 0001) Frequency
                                break;
                            case 0x54:
                            case 0x55:
                            case 0x56:
                                if (chIndex % 2 == 0)
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x51);//(0101 0001) Frequency 
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex + 1), 0x51);//(0101 0001) Frequency
                                }
                                else
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex - 1), 0x51);//(0101 0001) Frequency
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x51);//(0101 0001) Frequency
                                }
                                break;
                        }
                        break;
                    case 2: // UpDownCounter
                        // Selecting up/down while already 0x54 matches no case and sends nothing.
                        // Both branches write the same pair in the same order, whether the channel
                        // leaves a single-channel code or another two-channel code.
                        switch (curChannelMode)
                        {
                            case 0x50:
                            case 0x51:
                                if (chIndex % 2 == 0)
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x54);//(0101 0100) 2ch UpDown
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex + 1), 0x54);
                                }
                                else
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex - 1), 0x54);
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x54);//(0101 0100) 2ch UpDown
                                }
                                break;
                            case 0x55:
                            case 0x56:
                                if (chIndex % 2 == 0)
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x54);//(0101 0100) 2ch UpDown
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex + 1), 0x54);
                                }
                                else
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex - 1), 0x54);
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x54);//(0101 0100) 2ch UpDown
                                }
                                break;
                        }
                        break;
                    case 3: // IntervalCounter
                        // Interval counting follows the same pattern: 0x55 itself is skipped and
                        // every other known code rewrites both pair channels to 0x55.
                        switch (curChannelMode)
                        {
                            case 0x50:
                            case 0x51:
                                if (chIndex % 2 == 0)
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x55);//(0101 0101) 2ch IntervalCnt
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex + 1), 0x55);
                                }
                                else
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex - 1), 0x55);
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x55);//(0101 0101) 2ch IntervalCnt
                                }
                                break;
                            case 0x54:
                            case 0x56:
                                if (chIndex % 2 == 0)
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x55);//(0101 0101) 2ch IntervalCnt
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex + 1), 0x55);
                                }
                                else
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex - 1), 0x55);
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x55);//(0101 0101) 2ch IntervalCnt
                                }
                                break;
                        }
                        break;
                    case 4: // PhaseAToPhaseB
                        // Phase A to B follows the same pattern: 0x56 itself is skipped and every
                        // other known code rewrites both pair channels to 0x56.
                        switch (curChannelMode)
                        {
                            case 0x50:
                            case 0x51:
                                if (chIndex % 2 == 0)
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x56);//(0101 0110) 2ch PHaseAtoB
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex + 1), 0x56);
                                }
                                else
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex - 1), 0x56);
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x56);//(0101 0110) 2ch PHaseAtoB
                                }
                                break;
                            case 0x54:
                            case 0x55:
                                if (chIndex % 2 == 0)
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x56);//(0101 0110) 2ch PHaseAtoB
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex + 1), 0x56);
                                }
                                else
                                {
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, (short)(chIndex - 1), 0x56);
                                    Err = Protocol.SetChTypeCode(gIO, ref cmdDebug, chIndex, 0x56);//(0101 0110) 2ch PHaseAtoB
                                }
                                break;
                        }
                        break;
                    // A combo index outside 0 to 4, including -1 when nothing is selected, writes
                    // nothing. Err stays 0, so the pair is still refreshed.
                    default:
                        break;
                }

                // Both pair channels are re-read even when only one was written, lower channel
                // first, so each one's combo and controls follow its own code. Channel 3 re-reads
                // 2, then 3.
                if (Err == 0)
                {
                	if(chIndex%2==0){
						GetChannelConfig(chIndex);
						GetChannelConfig((short)(chIndex+1));
					}else{
						GetChannelConfig((short)(chIndex-1));
						GetChannelConfig(chIndex);
					}
                }
            }
        }

        /// <summary>
        /// Reads one channel's type code from the device, caches it, shows it in the mode combo and
        /// lets ReArrangeUI adjust that channel's controls. If the read fails it returns before any
        /// of this.
        /// </summary>
        private void GetChannelConfig(short chIndex)
        {
            byte curChType = 0;
            ComboBox[] cboChMode = { cboChMode0, cboChMode1, cboChMode2, cboChMode3, cboChMode4, cboChMode5, cboChMode6, cboChMode7 };
            CmdDebug cmdDebug = new CmdDebug("GetChCounterMode");
            if (Protocol.GetChTypeCode(gIO, ref cmdDebug, chIndex, ref curChType) != 0) return;
			// The cache is updated before the combo changes, so code reacting to the selection
			// change already sees the new code and finds nothing to write. Unknown codes are
			// cached too, but they leave the combo and controls untouched. A failed read leaves
			// the cache, the combo and the controls as they were.
			useChTypeCode[chIndex] = curChType;

            // Turns codes back into combo indexes, the reverse of the mapping in SetChCntMode;
            // 0x55, for example, selects index 3.
            switch (curChType)
            {
                case 0x50:
                    cboChMode[chIndex].SelectedIndex = 0;
                    break;
                case 0x51:
                    cboChMode[chIndex].SelectedIndex = 1;
                    break;
                case 0x54:
                    cboChMode[chIndex].SelectedIndex = 2;
                    break;
                case 0x55:
                    cboChMode[chIndex].SelectedIndex = 3;
                    break;
                case 0x56:
                    cboChMode[chIndex].SelectedIndex = 4;
                    break;
                default:
                    break;
            }

            //refresh UI control according to mode selected
            ReArrangeUI(chIndex);
        }
        
        /// <summary>
        /// Enables or disables one channel's controls according to the code cached in
        /// useChTypeCode, so that cache must be set first. Counter mode also reads preset, max and
        /// filter time from the device; the other modes send nothing, and unknown codes change
        /// nothing.
        /// </summary>
        private void ReArrangeUI(short chIndex){
        	TextBox[] txtPreset = {txtPreset0, txtPreset1, txtPreset2, txtPreset3, txtPreset4, txtPreset5, txtPreset6, txtPreset7};
			TextBox[] txtMax = {txtMax0, txtMax1, txtMax2, txtMax3, txtMax4, txtMax5, txtMax6, txtMax7}; 
			TextBox[] txtLPF = {txtLPF0, txtLPF1, txtLPF2, txtLPF3, txtLPF4,txtLPF5,txtLPF6,txtLPF7};	
			CheckBox[] ckCh = {ckCh0, ckCh1, ckCh2, ckCh3, ckCh4, ckCh5, ckCh6, ckCh7};
			CheckBox[] ckStopOnOv = {ckStopOnOV0, ckStopOnOV1, ckStopOnOV2, ckStopOnOV3, ckStopOnOV4, ckStopOnOV5, ckStopOnOV6, ckStopOnOV7};
			CheckBox[] ckLPF = {ckLPF0, ckLPF1, ckLPF2, ckLPF3, ckLPF4, ckLPF5, ckLPF6, ckLPF7};
			Button[] btnLPF = {btnLPF0, btnLPF1, btnLPF2, btnLPF3, btnLPF4, btnLPF5, btnLPF6, btnLPF7};
			Button[] btnClr = {btnClr0, btnClr1, btnClr2, btnClr3, btnClr4, btnClr5, btnClr6, btnClr7};
			Button[] btnPresetMax = { btnPresetMax0, btnPresetMax1, btnPresetMax2, btnPresetMax3, btnPresetMax4, btnPresetMax5, btnPresetMax6, btnPresetMax7 };
			ComboBox[] cboFreqMode = { cboFreqMode0, cboFreqMode1, cboFreqMode2, cboFreqMode3, cboFreqMode4, cboFreqMode5, cboFreqMode6, cboFreqMode7 };
			
			switch(useChTypeCode[chIndex])
			{
				 // Counter mode enables every counter control except the frequency mode combo. The
				 // reads below also replace any "none" text that frequency mode left in the
				 // preset, max and filter boxes.
				 case 0x50:
					txtPreset[chIndex].Enabled = true;
					txtMax[chIndex].Enabled = true;
					btnPresetMax[chIndex].Enabled = true;
					GetChPresetMax(chIndex);
					    
					ckLPF[chIndex].Enabled = true;
					txtLPF[chIndex].Enabled = true;
					btnLPF[chIndex].Enabled = true;
					GetFilterTime(chIndex);
				
					ckCh[chIndex].Enabled = true;
					ckStopOnOv[chIndex].Enabled = true;
					btnClr[chIndex].Enabled = true;
					cboFreqMode[chIndex].Enabled = false;
					break;
					
                // Frequency mode disables every counter control and puts "none" in preset, max and
                // filter time; only the frequency mode combo stays enabled.
                case 0x51:
					txtPreset[chIndex].Enabled = false;
					txtPreset[chIndex].Text = "none";
					txtMax[chIndex].Enabled = false;
					txtMax[chIndex].Text = "none";
					btnPresetMax[chIndex].Enabled = false;
					
					ckLPF[chIndex].Enabled = false;
					txtLPF[chIndex].Enabled = false;
					btnLPF[chIndex].Enabled = false;
					txtLPF[chIndex].Text = "none";
					
					ckCh[chIndex].Enabled = false;
					ckStopOnOv[chIndex].Enabled = false;
					btnClr[chIndex].Enabled = false;
					cboFreqMode[chIndex].Enabled = true;
					break;
                    
				// Two-channel modes keep the preset, filter and enable controls but disable max
				// and stop-on-overflow, showing "none" in max. Preset and filter time are not
				// re-read here, so their boxes keep the text they had, which can be "none" after
				// frequency mode.
				case 0x54:
				case 0x55:
				case 0x56:	
					txtPreset[chIndex].Enabled = true;
					txtMax[chIndex].Enabled = false;
					txtMax[chIndex].Text = "none";
					btnPresetMax[chIndex].Enabled = true;
					
					ckLPF[chIndex].Enabled = true;
					txtLPF[chIndex].Enabled = true;
					btnLPF[chIndex].Enabled = true;
					
					ckCh[chIndex].Enabled = true;
					ckStopOnOv[chIndex].Enabled = false;
					btnClr[chIndex].Enabled = true;
					cboFreqMode[chIndex].Enabled = false;
					break;

                default:
				    break;
			}
        }
        
        /// <summary>
        /// Reads preset, then max, for one channel. Each box is updated only if its own read
        /// succeeds, so a failed read leaves that box's old text in place.
        /// </summary>
        private void GetChPresetMax(short chIndex){
        	TextBox[] txtPreset = {txtPreset0, txtPreset1, txtPreset2, txtPreset3, txtPreset4, txtPreset5, txtPreset6, txtPreset7};
			TextBox[] txtMax = {txtMax0, txtMax1, txtMax2, txtMax3, txtMax4, txtMax5, txtMax6, txtMax7}; 
			
			short Err = 0;
			uint presetValue = 0;
            uint maxValue = 0;

            CmdDebug cmdDebug = new CmdDebug("GetChPreset_"+chIndex.ToString());
		    Err = CFProtocol.GetPresetCounterValue_CF(gIO, ref cmdDebug, chIndex, ref presetValue);
		    if (Err == 0)
		        txtPreset[chIndex].Text = presetValue.ToString();
            
            cmdDebug = new CmdDebug("GetChMax_"+chIndex.ToString());
            Err = CFProtocol.GetMaxCounter_CF(gIO, ref cmdDebug, chIndex, ref maxValue);
            if (Err == 0)
                txtMax[chIndex].Text = maxValue.ToString();
		}
		
		/// <summary>
		/// Writes one channel's preset and max from its text boxes when its button is clicked.
		/// There is no activated check, so it runs on every click.
		/// </summary>
		private void SetChPresetMax(object sender, EventArgs e){
			TextBox[] txtPreset = {txtPreset0, txtPreset1, txtPreset2, txtPreset3, txtPreset4, txtPreset5, txtPreset6, txtPreset7};
			TextBox[] txtMax = {txtMax0, txtMax1, txtMax2, txtMax3, txtMax4, txtMax5, txtMax6, txtMax7}; 
			
			short chIndex = short.Parse((sender as Button).Tag.ToString());
			short Err = 0;

			CmdDebug cmdDebug = new CmdDebug("SetChPreset_"+chIndex.ToString());
			// Both boxes must hold unsigned integers: non-numeric or out-of-range text is reported
			// and nothing is written. Preset is written before max, and the readback
			// depends only on the max write's result.
			uint preset, max;
			try { preset = Convert.ToUInt32(txtPreset[chIndex].Text); max = Convert.ToUInt32(txtMax[chIndex].Text); }
			catch (Exception exception) { EventCenter.Raise(exception.Message, "Exception at SetChPresetMax"); return; }
			Err = CFProtocol.SetPresetCounterValue_CF(gIO, ref cmdDebug, chIndex, preset);
		
			cmdDebug = new CmdDebug("SetChMax_"+chIndex.ToString());
			Err = CFProtocol.SetMaxCounter_CF(gIO, ref cmdDebug, chIndex, max);
			
			if (Err == 0)
			    GetChPresetMax(chIndex);
		}

        /// <summary>
        /// Records one channel's stop-on-overflow flag in StopOnOvf, rebuilds the mask from every
        /// channel and writes it in a single call, so the other channels' cached flags are sent
        /// again. A successful write is followed by a readback that resets every checkbox from the
        /// device.
        /// </summary>
        private void SetStopOnOvFlow(object sender, EventArgs e)
        {	
            if (activated)
            {
                short chIndex = short.Parse((sender as CheckBox).Tag.ToString());

                CheckBox cbSender = (CheckBox)sender;
                if (cbSender.Checked)
                    StopOnOvf[chIndex] = 1;
                else
                    StopOnOvf[chIndex] = 0;

                short iStopOnOvf = 0;
                // Bit i holds channel i, so flags on channels 0 and 3 give 1 + 8 = 9. Adding works
                // like OR as long as each entry is 0 or 1.
                for (int i = 0; i < CFCh; i++)
                {
                    iStopOnOvf += (short)(StopOnOvf[i] << i);
                }
			    short Err = 0;
			    CmdDebug cmdDebug = new CmdDebug("SetStopOnOverflow");
			    Err = CFProtocol.SetStopCntOnOvflow_CF(gIO, ref cmdDebug, iStopOnOvf);
			    if (Err == 0)
			        GetStopOnOverflow();
            }
        }

        /// <summary>
        /// Reads the mask, hands it to Protocol.toBinary with CFCh and StopOnOvf, then sets the
        /// checkboxes from the array entries. If the read fails, both the array and the checkboxes
        /// keep their old state.
        /// </summary>
        private void GetStopOnOverflow(){
        	short Err = 0;
            short iStopOnOvf = 0;
            
            CheckBox[] ckStopOnOv = {ckStopOnOV0, ckStopOnOV1, ckStopOnOV2, ckStopOnOV3, ckStopOnOV4, ckStopOnOV5, ckStopOnOV6, ckStopOnOV7};
            
            CmdDebug cmdDebug = new CmdDebug("GetStopOnOverflow");
            Err = CFProtocol.GetStopCntOnOvflow_CF(gIO, ref cmdDebug, ref iStopOnOvf);
            if (Err == 0){

                Protocol.toBinary((ushort)iStopOnOvf, CFCh, StopOnOvf);

                // activated is cleared while the checkboxes change, so handlers guarded by it,
                // such as SetStopOnOvFlow, return at once if those changes reach them. It is set
                // again afterwards.
                activated = false;
                for (int i = 0; i < CFCh; i++)
                {
                    if (StopOnOvf[i] == 1)
                        ckStopOnOv[i].Checked = true;
                    else
                        ckStopOnOv[i].Checked = false;
                }
                activated = true;
            }
        }

        /// <summary>
        /// Updates the counter enable flags and writes the whole mask. For two-channel codes both
        /// pair channels take the new state. For counter mode, and for frequency or unknown codes
        /// that the switch skips, only the clicked channel changes.
        /// </summary>
        private void SetCntEnStatus(object sender, EventArgs e)
        {
            if (activated)
            {
                short chIndex = short.Parse((sender as CheckBox).Tag.ToString());
                CheckBox cbSender = (CheckBox)sender;
                byte bEn = 0;
                if (cbSender.Checked)
                    bEn = 1;
                else
                    bEn = 0;

                switch (useChTypeCode[chIndex])
                {
                    case 0x50:
                        CntEnBit[chIndex] = bEn;
                        break;
                    case 0x54:
                    case 0x55:
                    case 0x56:
                        // The pair comes straight from the channel number, so channel 6 and
                        // channel 7 both set bits 6 and 7. A channel outside 0 to 7 matches no
                        // case.
                        switch (chIndex)
                        {
                            case 0:
                            case 2:
                            case 4:
                            case 6:
                                CntEnBit[chIndex] = bEn;
                                CntEnBit[chIndex + 1] = bEn;
                                break;
                            case 1:
                            case 3:
                            case 5:
                            case 7:
                                CntEnBit[chIndex - 1] = bEn;
                                CntEnBit[chIndex] = bEn;
                                break;

                        }
                        break;
                }

                // This sets the clicked channel's bit again in every mode, and it is the only
                // place frequency and unknown codes get their bit.
                if (cbSender.Checked)
                    CntEnBit[chIndex] = 1;
                else
                    CntEnBit[chIndex] = 0;

                // Packed the same way as the overflow mask, so channels 4 and 5 enabled give 16 +
                // 32 = 48.
                short iCntEn = 0;
                for (int i = 0; i < CFCh; i++)
                {
                    iCntEn += (short)(CntEnBit[i] << i);
                }
                        
                short Err = 0;
                CmdDebug cmdDebug = new CmdDebug("SetCounterEnable");
                // The whole mask goes out in one call with -1 as the channel argument, and a
                // successful write is followed by a readback of every channel.
                Err = CFProtocol.SetCounterStatus_CF(gIO, ref cmdDebug, -1, iCntEn);
                if (Err == 0)
                    GetCntEnableStatus();
            }
        }

        /// <summary>
        /// Reads every enable bit, again with -1 as the channel argument, unpacks them into
        /// CntEnBit and sets each checkbox with activated cleared. If the read fails, both stay as
        /// they were.
        /// </summary>
        private void GetCntEnableStatus(){
            
        	short Err = 0;
            short iCntEn = 0;
            CheckBox[] ckCh = { ckCh0, ckCh1, ckCh2, ckCh3, ckCh4, ckCh5, ckCh6, ckCh7 };
            
            CmdDebug cmdDebug = new CmdDebug("GetCounterEnableStatus");
            Err = CFProtocol.GetCounterStatus_CF(gIO, ref cmdDebug, -1, ref iCntEn);
            if (Err == 0)
            {
                Protocol.toBinary((ushort)iCntEn, CFCh, CntEnBit);

                activated = false;
                for (int i = 0; i < CFCh; i++)
                {
                    if(CntEnBit[i]==1)
                        ckCh[i].Checked = true;
                    else
                        ckCh[i].Checked = false;
                }
                activated = true;
            }
        }

        /// <summary>
        /// Toggles one channel's XOR bit and writes the full mask whatever the channel's mode. A
        /// successful write is followed by GetXOR, which sets the checkboxes from what the device
        /// reports.
        /// </summary>
        private void SetXOR(object sender, EventArgs e)
        {
            if (activated)
            {
                short chIndex = short.Parse((sender as CheckBox).Tag.ToString());
                CheckBox cbSender = (CheckBox)sender;
                if (cbSender.Checked)
                    XORBit[chIndex] = 1;
                else
                    XORBit[chIndex] = 0;

                short iXOR = 0;
                for (int i = 0; i < CFCh; i++)
                {
                    iXOR += (short)(XORBit[i] << i);
                }
                short Err = 0;
                CmdDebug cmdDebug = new CmdDebug("SetXOR");
                Err = CFProtocol.SetXOR_CF(gIO, ref cmdDebug, iXOR);
                if (Err == 0)
                    GetXOR();
            }
        }
        
        /// <summary>
        /// Unpacks the device's XOR mask into XORBit and the XOR checkboxes, with activated cleared
        /// while they change; a failed read changes nothing.
        /// </summary>
        private void GetXOR(){
        	short Err = 0;
            short iXOR = 0;
            
            CheckBox[] ckXOR = {ckXOR0, ckXOR1, ckXOR2, ckXOR3, ckXOR4, ckXOR5, ckXOR6, ckXOR7};
            
            CmdDebug cmdDebug = new CmdDebug("GetXOR");
            Err = CFProtocol.GetXOR_CF(gIO, ref cmdDebug, ref iXOR);
            if (Err == 0){
            	Protocol.toBinary((ushort)iXOR, CFCh, XORBit);
            	
            	 activated = false;
                for (int i = 0; i < CFCh; i++)
                {
                    if (XORBit[i] == 1)
                        ckXOR[i].Checked = true;
                    else
                        ckXOR[i].Checked = false;
                }
                activated = true;
            }
        }
        
        /// <summary>
        /// Stores the frequency mode combo's index as the channel's bit, so index 0 clears it and
        /// index 1 sets it, then writes the mask for every channel.
        /// </summary>
        private void EnableHiFreq(object sender, EventArgs e)
        {
            if (activated)
            {
                short chIndex = short.Parse((sender as ComboBox).Tag.ToString());
                ComboBox cmbSender = (ComboBox)sender;
                HiFreqBit[chIndex] = (byte)cmbSender.SelectedIndex;

                short iHiFreq = 0;
                for (int i = 0; i < CFCh; i++)
                {
                    iHiFreq += (short)(HiFreqBit[i] << i);
                }
                short Err = 0;
                CmdDebug cmdDebug = new CmdDebug("SetHiSpeedFreq");
                Err = CFProtocol.SetFreqMode_CF(gIO, ref cmdDebug, iHiFreq);
                if (Err == 0)
                    GetHiFreqMode();
            }
        }
        
        /// <summary>
        /// Reads the frequency mode mask and selects index HiFreqBit[i] in each combo, the reverse
        /// of EnableHiFreq. activated is cleared, so EnableHiFreq returns at once if these
        /// selections reach it.
        /// </summary>
        private void GetHiFreqMode(){
        	short Err = 0;
            short iHiFreq = 0;
            
            ComboBox[] cboFreqMode = { cboFreqMode0, cboFreqMode1, cboFreqMode2, cboFreqMode3, cboFreqMode4, cboFreqMode5, cboFreqMode6, cboFreqMode7 };
            
            CmdDebug cmdDebug = new CmdDebug("GetHiSpeedFreq");
            Err = CFProtocol.GetFreqMode_CF(gIO, ref cmdDebug, ref iHiFreq);
            if (Err == 0){
                Protocol.toBinary((ushort)iHiFreq, CFCh, HiFreqBit);

                activated = false;
                for (int i = 0; i < CFCh; i++)
                {
                    cboFreqMode[i].SelectedIndex = HiFreqBit[i];
                }
                activated = true;
            }
        }

        /// <summary>
        /// Sets or clears one channel's filter enable bit and writes the whole LPFBit mask. On
        /// success, GetFilterEnStatus reloads every filter checkbox.
        /// </summary>
        private void EnableLowPassFilter(object sender, EventArgs e)
        {
            if (activated)
            {
                short chIndex = short.Parse((sender as CheckBox).Tag.ToString());
                CheckBox cbSender = (CheckBox)sender;
                if (cbSender.Checked)
                    LPFBit[chIndex] = 1;
                else
                    LPFBit[chIndex] = 0;

                short iLPF = 0;
                for (int i = 0; i < CFCh; i++)
                {
                    iLPF += (short)(LPFBit[i] << i);
                }
                short Err = 0;
                CmdDebug cmdDebug = new CmdDebug("EnableLowPassFilter");
                Err = CFProtocol.SetFilterStatus_CF(gIO, ref cmdDebug, iLPF);
                if (Err == 0)
                    GetFilterEnStatus();
            }
        }
        /// <summary>
        /// Unpacks the filter enable mask into LPFBit and the filter checkboxes with activated
        /// cleared; a failed read changes neither.
        /// </summary>
        private void GetFilterEnStatus(){
        	short Err = 0;
            short iLPF = 0;
            
            CheckBox[] ckLPF = {ckLPF0, ckLPF1, ckLPF2, ckLPF3, ckLPF4, ckLPF5, ckLPF6, ckLPF7};
            CmdDebug cmdDebug = new CmdDebug("GetFilterEnableStatus");
            Err = CFProtocol.GetFilterStatus_CF(gIO, ref cmdDebug, ref iLPF);
            if (Err == 0)
            {
                Protocol.toBinary((ushort)iLPF, CFCh, LPFBit);

                activated = false;
                for (int i = 0; i < CFCh; i++)
                {
                    if (LPFBit[i] == 1)
                        ckLPF[i].Checked = true;
                    else
                        ckLPF[i].Checked = false;
                }
                activated = true;
            }
        }

        /// <summary>
        /// Sends one channel's filter time from its text box. On success it reads the value back
        /// through GetFilterTime, so the box shows the device's value, such as the clamped 65535.
        /// There is no activated check.
        /// </summary>
        private void SetFilterTime(object sender, EventArgs e)
        {
            TextBox[] txtFilterTimeValue = { txtLPF0, txtLPF1, txtLPF2, txtLPF3, txtLPF4, txtLPF5, txtLPF6, txtLPF7};
            short chIndex = short.Parse((sender as Button).Tag.ToString());
            int cnt = 0;
            short Err = 0;
            
            CmdDebug cmdDebug = new CmdDebug("SetChFilterTime_"+chIndex.ToString());
            // Values over 65535 are clamped, so "70000" sends 65535. Negative values pass through
            // unchanged. Non-numeric text and values beyond Int32 are reported and nothing is sent.
            try { cnt = Convert.ToInt32(txtFilterTimeValue[chIndex].Text); }
            catch (Exception exception) { EventCenter.Raise(exception.Message, "Exception at SetFilterTime"); return; }
            if (cnt > 65535)
                cnt = 65535;
            
            Err = CFProtocol.SetLowPassFilter_CF(gIO, ref cmdDebug, chIndex, cnt);
			if (Err == 0)
            	GetFilterTime(chIndex);

        }
        
        /// <summary>
        /// Reads one channel's filter time into its text box. A failed read leaves the old text,
        /// which may still be "none" from frequency mode.
        /// </summary>
        private void GetFilterTime(short chIndex){
        	TextBox[] txtFilterTimeValue = { txtLPF0, txtLPF1, txtLPF2, txtLPF3, txtLPF4, txtLPF5, txtLPF6, txtLPF7};
            short Err = 0;
            
            CmdDebug cmdDebug = new CmdDebug("GetChFilterTime_"+chIndex.ToString());
            int cnt = 0;
            Err = CFProtocol.GetLowPassFilter_CF(gIO, ref cmdDebug, chIndex, ref cnt);
            if (Err == 0)
                txtFilterTimeValue[chIndex].Text = cnt.ToString();
        }
        
        /// <summary>
        /// Sends the single frequency timeout from txtFreqTimeout, which is not tied to any
        /// channel, and reads it back on success.
        /// </summary>
        private void SetFreqTimeout(object sender, EventArgs e)
        {
            short Err = 0;
       
            CmdDebug cmdDebug = new CmdDebug("SetFreqTimeout");
            short freTimeoutValue = 0;
            // Values over 255 are clamped, so "300" sends 255. Non-numeric text and values beyond
            // Int16 are reported and nothing is sent, so the clamp only covers 256 to 32767. Negative
            // values pass through.
            try { freTimeoutValue = Convert.ToInt16(txtFreqTimeout.Text); }
            catch (Exception exception) { EventCenter.Raise(exception.Message, "Exception at SetFreqTimeout"); return; }
            if (freTimeoutValue > 255)
                freTimeoutValue = 255;
            
             Err = CFProtocol.SetFreqTimeout_CF(gIO, ref cmdDebug, freTimeoutValue);
			 if (Err == 0)
			        GetFreqTimeout();

           
        }
        
        /// <summary>
        /// Shows the device's frequency timeout in txtFreqTimeout. If the read fails, the box keeps
        /// whatever was typed, even a value above 255 that was clamped when sent.
        /// </summary>
        private void GetFreqTimeout(){
            short Err = 0;
            
            CmdDebug cmdDebug = new CmdDebug("GetFreqTimeout");
            short freTimeoutValue = 0;
            Err = CFProtocol.GetFreqTimeout_CF(gIO, ref cmdDebug, ref freTimeoutValue);
	        if (Err == 0)
	            txtFreqTimeout.Text = freTimeoutValue.ToString();
        }

        /// <summary>
        /// Clears one channel's counter only when OfflineFlag is false; offline nothing is sent.
        /// The result of the send is not checked and no readback follows.
        /// </summary>
        private void ClearCnt(object sender, System.EventArgs e)
        {
            short chIndex = short.Parse((sender as Button).Tag.ToString());

            CmdDebug cmdDebug = new CmdDebug("ClearCnt");
            if (!this.OfflineFlag)
                CFProtocol.ClearCounter_CF(gIO, ref cmdDebug, chIndex);
        }
	}
}
