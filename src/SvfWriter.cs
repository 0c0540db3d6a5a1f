using System;
using System.Text;
using System.IO;

namespace VelleBex
{
    /* This class manages all stuff concerning the SVF output file. It takes the control inputs
     * and translates them to the actionmatrix that JTAG actions should perform. However, this
     * class still does not contain any bit level implementation. The bit level functions are
     * implemented in other classes.
     */

    internal class SVFWriter
    {
        /// <summary>
        /// IR and DR select which register ScanIRDR emits: false gives SIR and true gives SDR.
        /// </summary>
        private const bool IR = false;
        private const bool DR = true;
        private const ushort INST_LENGTH = 16;
        private const ushort BYPASS = 0xFFFF;
        private const ushort EXTEST = 0;
        private const ushort SAMPLE = 2;
        private const ushort RESET = 0x2FFF;
        private const ushort IDCODE = 0x1004;
        private const ushort IDCODE_LEN = 32;
        private const ushort FLASHCON = 0x82;
        private const ushort FLCN_LEN = 8;
        private const ushort FLASHDAT = 0x83;
        private const ushort FLD_RDLEN = 10;
        private const ushort FLD_WRLEN = 8;
        private const ushort FLASHADR = 0x84;
        private const ushort FLASHSCL = 0x85;
        private const ushort FLSC_LEN = 8;

        private StreamWriter svfOut;        //handle to file to be witten to
        private DeviceJTAG deviceInfo;      /*JTAG information about devices e.g. instruction
                                             * length. */

        private string fileName;            //svf/emx file name
        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value;}
        }

        private string initFileName;            /* File name of initialization file to be applied
                                                   at the time the hex file is being read. */

        public string InitFileName
        {
            get { return initFileName; }
            set { initFileName = value; }
        }



        /// <summary>
        /// Must be called before any other write, since it sets deviceInfo and svfOut. Any existing
        /// file at FileName is overwritten as ASCII.
        /// </summary>
        public uint initOpenFile(DeviceJTAG device)
        {
            deviceInfo = device;

            svfOut = new StreamWriter(fileName, false, Encoding.ASCII);
            /* First argument is my file name            |
             * second argument is to append true/false   | 
             * last argument is the character encodeing  |*/

            return 1;
        }


        /// <summary>
        /// Flushes and closes the output. Nothing may be written after this call.
        /// </summary>
        public uint doneCloseFile()
        {
            svfOut.Close();

            return 1;
        }


        /// <summary>
        /// Writes the chain description, checks the IDCODE and copies the init file. initFileName
        /// must name a readable file. Otherwise the StreamReader throws after initOpenFile has
        /// already opened the output.
        /// </summary>
        public uint writeHeader(HeaderTrailerInfo headTrail)
        {
            uint headBits;

            StreamReader initFileToRead = new StreamReader(initFileName);
            string tempStr;

            svfOut.WriteLine("TRST ABSENT;");

            /* The header is associated with any devices before the Valmerix one */
            svfOut.Write("HDR " + headTrail.numBitsHDR);

            // A zero count writes only "HDR 0;". Any other count comes from the string as it was
            // given, and each value with an empty string is left out. null would be written as
            // nothing, so these strings should be set to "" rather than null.
            if (headTrail.numBitsHDR != "0")
            {
                if (headTrail.valTDI_HDR != "")
                    svfOut.Write(" TDI (" + headTrail.valTDI_HDR + ")");

                if (headTrail.valTDO_HDR != "")
                    svfOut.Write(" TDO (" + headTrail.valTDO_HDR + ")");

                if (headTrail.valMASK_HDR != "")
                    svfOut.Write(" MASK (" + headTrail.valMASK_HDR + ")");

                if (headTrail.valSMASK_HDR != "")
                    svfOut.Write(" SMASK (" + headTrail.valSMASK_HDR + ")");
            }

            svfOut.WriteLine(";");

            svfOut.Write("HIR " + headTrail.numBitsHIR);

            if (headTrail.numBitsHIR != "0")
            {
                if (headTrail.valTDI_HIR != "")
                    svfOut.Write(" TDI (" + headTrail.valTDI_HIR + ")");

                if (headTrail.valTDO_HIR != "")
                    svfOut.Write(" TDO (" + headTrail.valTDO_HIR + ")");

                if (headTrail.valMASK_HIR != "")
                    svfOut.Write(" MASK (" + headTrail.valMASK_HIR + ")");

                if (headTrail.valSMASK_HIR != "")
                    svfOut.Write(" SMASK (" + headTrail.valSMASK_HIR + ")");
            }

            svfOut.WriteLine(";");




            /*  This part of the header is associated with all devices after the Valmerix one */
            svfOut.Write("TDR " + headTrail.numBitsTDR);

            if (headTrail.numBitsTDR != "0")
            {
                if (headTrail.valTDI_TDR != "")
                    svfOut.Write(" TDI (" + headTrail.valTDI_TDR + ")");

                if (headTrail.valTDO_TDR != "")
                    svfOut.Write(" TDO (" + headTrail.valTDO_TDR + ")");

                if (headTrail.valMASK_TDR != "")
                    svfOut.Write(" MASK (" + headTrail.valMASK_TDR + ")");

                if (headTrail.valSMASK_TDR != "")
                    svfOut.Write(" SMASK (" + headTrail.valSMASK_TDR + ")");
            }

            svfOut.WriteLine(";");

            svfOut.Write("TIR " + headTrail.numBitsTIR);

            if (headTrail.numBitsTIR != "0")
            {
                if (headTrail.valTDI_TIR != "")
                    svfOut.Write(" TDI (" + headTrail.valTDI_TIR + ")");

                if (headTrail.valTDO_TIR != "")
                    svfOut.Write(" TDO (" + headTrail.valTDO_TIR + ")");

                if (headTrail.valMASK_TIR != "")
                    svfOut.Write(" MASK (" + headTrail.valMASK_TIR + ")");

                if (headTrail.valSMASK_TIR != "")
                    svfOut.Write(" SMASK (" + headTrail.valSMASK_TIR + ")");
            }
            svfOut.WriteLine(";");




            /* Staying in IR and DR don't really matter so keeping in idle state */
            svfOut.WriteLine("ENDIR IDLE;");
            svfOut.WriteLine("ENDDR IDLE;");





            // Resetting the TAP before the IDCODE instruction puts every device in the chain into
            // a known state.
            svfOut.WriteLine("STATE RESET;");
            svfOut.WriteLine(ScanIRDR(IR, INST_LENGTH, IDCODE, -1, -1));

            // The expected IDCODE puts familyId above bit 12 with a fixed low part of 0x243. The
            // mask 0x0FFFFFFF ignores the top four bits. For familyId 0x14 the expected value is
            // 0x14243.
            headBits = ((uint)deviceInfo.familyId << 12) | 0x243;

            // A compare value of 0 would still be printed as TDI (0), because ScanIRDR prints any
            // value that is not negative.
            svfOut.WriteLine(ScanIRDR(DR, IDCODE_LEN, 0, headBits, 0x0FFFFFFF));


            // The init file is copied line by line, after the IDCODE check and before any flash
            // work.
            while ((tempStr = initFileToRead.ReadLine()) != null)
            {
                svfOut.WriteLine(tempStr);
            }
            initFileToRead.Close();


            return 1;
        }


        public void eraseDevice()
        {
            jtagIWrite(FLASHSCL, deviceInfo.flashScale, FLSC_LEN);

            jtagIWrite(FLASHADR, deviceInfo.writeLockAddr,
                       deviceInfo.addressLength);

            // The erase sequence is scale, then the write-lock address, then control 0x20, then
            // data 0xA5, then a wait of eraseTime. The control register is cleared afterwards and
            // the status bits are checked to be zero.
            jtagIWrite(FLASHCON, 0x20, FLCN_LEN);

            jtagIWrite(FLASHDAT, 0xA5, FLD_WRLEN);

            svfOut.WriteLine("RUNTEST " + deviceInfo.eraseTime + " SEC;");

            jtagIWrite(FLASHCON, 0, FLCN_LEN);

            // This reads the 2 FLASHDAT bits with mask 3 and expects 0. The same check follows
            // each write when checkWriteFail is set.
            jtagIRead(FLASHDAT, 0, 3, 2);
        }


        /* -beginAddress could be higher than endAddress									    |
        * -scratchPad indicates if scratchPad or normal code flash is intended		|
        * -skipFFs instructs if 0xFF should be programmed or ignored				| 
        * -checkWriteFail determines if every byte written must be checked			*/

        public void writeDevice(HexImage image, uint beginAddress, uint endAddress,
                                    bool scratchPad, bool skipFFs, bool checkWriteFail)
        {

            uint imageIndex;
            uint loop = beginAddress;
            bool ffFlag = skipFFs;

            /* This loop indicates intent to program sequential data */
            if (skipFFs == false)
            {
                jtagIWrite(FLASHSCL, deviceInfo.flashScale, FLSC_LEN);

                jtagIWrite(FLASHADR, loop,
                                deviceInfo.addressLength);

                /* Setting up FLCON flash control register, SFLE = 1, WREN = 1 */
                if (scratchPad && deviceInfo.hasSFLE == 1)
                {
                    // With scratchPad set and hasSFLE equal to 1, the control value gains 0x80.
                    // Otherwise a scratchpad request writes to the region the control value 0x10
                    // selects, although imageIndex still uses scratchBase.
                    jtagIWrite(FLASHCON, 0x90, FLCN_LEN);
                }
                else
                {
                    jtagIWrite(FLASHCON, 0x10, FLCN_LEN);
                }
            }

            // The loop runs up to and including endAddress. If endAddress is uint.MaxValue, loop
            // wraps around and the loop never ends. If beginAddress is greater than endAddress,
            // nothing is written.
            for (loop = beginAddress; loop <= endAddress; loop++)
            {
                /* imageIndex = original address in hex image */
                if (scratchPad)
                {
                    // The index is the flash address minus the region base. If the address is
                    // below the base, the uint subtraction wraps and indexing Contents fails.
                    imageIndex = loop - deviceInfo.scratchBase;
                }
                else
                {
                    imageIndex = loop - deviceInfo.codeBase;
                }


                /* The beginAddr might have been an 0xFF and the user started at being skipping
                    * 0xFFs, but there are more bytes to program after beginAddr and the logic
                    * changes to sequential programming, this is to reset the flash control
                    * register and FLADDR */
                if (ffFlag && image.Contents[imageIndex] != 0xFF)
                {
                    /* consecutive writing with sequential addressing */
                    jtagIWrite(FLASHSCL, deviceInfo.flashScale, FLSC_LEN);

                    jtagIWrite(FLASHADR, loop,
                                deviceInfo.addressLength);


                    /* Setting up FLCON flash control register, SFLE = 1, WREN = 1 */
                    if (scratchPad && deviceInfo.hasSFLE == 1)
                    {
                        jtagIWrite(FLASHCON, 0x90, FLCN_LEN);
                    }
                    else
                    {
                        jtagIWrite(FLASHCON, 0x10, FLCN_LEN);
                    }
                    ffFlag = false;     //I need to turn on sequential programming in case beginAddr
                    //was 0xFF and we turned ignoring 0xFF mode
                }

                // A skipped byte sets ffFlag, which forces a fresh address setup at the next byte
                // that is written.
                if (skipFFs && image.Contents[imageIndex] == 0xFF)
                {
                    ffFlag = true;
                    continue;
                }

                jtagIWrite(FLASHDAT, image.Contents[imageIndex], FLD_WRLEN);

                // Each byte is followed by a wait of writeTime seconds before the next scan.
                svfOut.WriteLine("RUNTEST " + deviceInfo.writeTime + " SEC;");

                if (checkWriteFail == true)
                {
                    jtagIRead(FLASHDAT, 0, 3, 2);
                }
            }


            /* Let's turn off the flash control for safe keeping */
            jtagIWrite(FLASHCON, 0, FLCN_LEN);
        }


        /* This will differ from the above only in the read instruction (FLCN) and in reading
         * back the expected data instead of writing it. */
        public void readDevice(HexImage image, uint beginAddress, uint endAddress, bool scratchPad, bool skipFFs)
        {

            uint imageIndex;
            uint loop = beginAddress;
            bool ffFlag = skipFFs;


            // The setup before the loop happens only when 0xFF bytes are not skipped. Otherwise
            // ffFlag makes the first non-0xFF byte trigger the setup inside the loop.
            if (skipFFs == false)
            {
                jtagIWrite(FLASHSCL, deviceInfo.flashScale, FLSC_LEN);

                jtagIWrite(FLASHADR, loop,
                                deviceInfo.addressLength);

                /* Setting up FLCON flash control register, SFLE = 1, REEN = 1, READ INST */
                if (scratchPad && deviceInfo.hasSFLE == 1)
                {
                    jtagIWrite(FLASHCON, 0x81, FLCN_LEN);
                }
                else
                {
                    jtagIWrite(FLASHCON, 0x01, FLCN_LEN);
                }

                // This first read of FLASHDAT has its expected value and mask at 0, so nothing is
                // compared. It is needed before the per-byte reads.
                jtagIRead(FLASHDAT, 0, 0, 0);
            }

            for (loop = beginAddress; loop <= endAddress; loop++)
            {
                /* imageIndex = original address in hex image */
                if (scratchPad)
                {
                    imageIndex = loop - deviceInfo.scratchBase;
                }
                else
                {
                    imageIndex = loop - deviceInfo.codeBase;
                }
                
                /* The beginAddr might have been an 0xFF and the user started at being skipping
                    * 0xFFs, but there are more bytes to program after beginAddr and the logic
                    * changes to sequential reading, this is to reset the flash control
                    * register and Flash Address*/
                if (ffFlag && image.Contents[imageIndex] != 0xFF)
                {
                    /* consecutive reading with sequential addressing */
                    jtagIWrite(FLASHSCL, deviceInfo.flashScale, FLSC_LEN);

                    jtagIWrite(FLASHADR, loop,
                                deviceInfo.addressLength);


                    /* Setting up FLCON flash control register, SFLE = 1, REEN = 1, READ INST */
                    if (scratchPad && deviceInfo.hasSFLE == 1)
                    {
                        jtagIWrite(FLASHCON, 0x81, FLCN_LEN);
                    }
                    else
                    {
                        jtagIWrite(FLASHCON, 0x01, FLCN_LEN);
                    }


                    /* Here we are indicating that will read the current address and incremented
                     * future reads. */
                    jtagIRead(FLASHDAT, 0, 0, 0);

                    ffFlag = false;     //I need to turn on sequential reading in case
                    //beginAddr was 0xFF and we turned ignoring 0xFF mode
                }


                if (skipFFs && image.Contents[imageIndex] == 0xFF)
                {
                    ffFlag = true;
                    continue;
                }



                // The expected byte sits two places up in a 10-bit result with mask 0x3FF. Byte
                // 0x5A gives an expected value of 0x168, which jtagIRead then shifts to 0x2D0 with
                // mask 0x7FE.
                jtagIRead(FLASHDAT,
                        (uint)image.Contents[imageIndex] << 2,
                        0x3FF, FLD_RDLEN);

            }


            /* Let's turn off the flash control for safe keeping */
            jtagIWrite(FLASHCON, 0, FLCN_LEN);
        }

        private void jtagIWrite(ushort regAddr, uint regDat, ushort numBits)
        {
            // statCtrl is ORed into every register instruction, so the resulting IR value is
            // different from the bare FLASHxxx code.
            regAddr |= deviceInfo.statCtrl;

            svfOut.WriteLine(ScanIRDR(IR, INST_LENGTH, regAddr, -1, -1));

            // Sets the two bits just above the numBits-wide value, so the scan is numBits + 2
            // long. For FLASHDAT writes (8 bits) 0xA5 becomes 0x3A5 in a 10-bit scan.
            regDat |= (3u << numBits);
            //MB0 indicates register sent by jtag is the desired
            //register number length that was just shifted in,
            //after shifting numBits+2 msbs to preserve MB0.

            svfOut.WriteLine(ScanIRDR(DR, (ushort)(numBits + 2), regDat, -1, -1));
        }


        /* reading is by reading+writing at the same time the contents of the data register, but
         * the current data read by the device is irrelevant. It could be the same results. Sorry
         * no error check is being done.*/
        private void jtagIRead(ushort regAddr, uint expectTDO, uint maskTDO, ushort numBits)
        {
            regAddr |= deviceInfo.statCtrl;

            svfOut.WriteLine(ScanIRDR(IR, INST_LENGTH, regAddr, -1, -1));

            // Scanning 2 into a 2-bit data register comes before the capture scan that reads the
            // register selected by the instruction just loaded. Both scans must stay in this
            // order.
            svfOut.WriteLine(ScanIRDR(DR, 2, 2, -1, -1));

            // The read scan is one bit longer than the data, and expectation and mask are shifted
            // left one place so that bit 0 is never compared. With numBits 2 and mask 3, only bits
            // 1 and 2 of the 3-bit capture are checked against zero.
            svfOut.WriteLine(ScanIRDR(DR, (ushort)(numBits + 1),
                        0, expectTDO << 1, maskTDO << 1));
        }

        /* This is only to increse readability of code and some smart printing */
        private string ScanIRDR(bool IRFalseDRTrue, ushort length, long inTDI,
                long compareTDO, long maskTDO)
        {
            StringBuilder lineToPrint = new StringBuilder(null);

            // IRFalseDRTrue is a bool, so the final else branch that returns null can never run.
            if (IRFalseDRTrue == false)
                lineToPrint.AppendFormat("SIR", IR);
            else if (IRFalseDRTrue == true)
                lineToPrint.AppendFormat("SDR", DR);
            else
                return null;

            // Convert.ToString(x, 16) gives lowercase hex with no padding, for example 0x3A5
            // becomes "3a5".
            lineToPrint.AppendFormat(" {0:D}", length);

            // A negative argument leaves its field out of the line. Callers pass -1 for anything
            // that should not be emitted.
            if (inTDI >= 0) lineToPrint.Append(" TDI (" + Convert.ToString(inTDI, 16) + ")");

            if (compareTDO >= 0)
                lineToPrint.Append(" TDO (" + Convert.ToString(compareTDO, 16) + ")");

            if (maskTDO >= 0)
                lineToPrint.Append(" MASK (" + Convert.ToString(maskTDO, 16) + ")");

            lineToPrint.Append(";");

            return lineToPrint.ToString();
        }
    }

    [Serializable]
    public struct HeaderTrailerInfo
    {
        public string numBitsHDR;     // Number of devices on the chain before the targeted device. (In devices)
        public string numBitsHIR;     // Combined instruction (not data) lenght of devices in front of the device. (In bits)
        public string numBitsTDR;     // Number of devices on the chain after the targeted device. (In devices)
        public string numBitsTIR;     // Combined instruction (not data) lenght of devices after the device. (In bits)

        public string valTDO_HDR;
        public string valTDI_HDR;
        public string valMASK_HDR;
        public string valSMASK_HDR;

        public string valTDO_HIR;
        public string valTDI_HIR;
        public string valMASK_HIR;
        public string valSMASK_HIR;

        public string valTDO_TDR;
        public string valTDI_TDR;
        public string valMASK_TDR;
        public string valSMASK_TDR;

        public string valTDO_TIR;
        public string valTDI_TIR;
        public string valMASK_TIR;
        public string valSMASK_TIR;
    }

}
