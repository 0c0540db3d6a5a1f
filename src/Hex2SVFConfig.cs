using System;
using System.Xml.Serialization;
using System.IO;


namespace VelleBex
{
	/// <summary>
	/// This class contains the consoldated Hex2SVF settings which are stored
	/// in persistent storage. Since this class is serializable to XML, all 
	/// data members must be serializable. 
	/// </summary>
	[Serializable()]
	public class Hex2SVFConfig
	{
        /// <summary>
        /// Only public properties with both get and set are written to the XML file, so a new
        /// setting needs such a property, not just a private field.
        /// </summary>
        private Int32 cfgVersion;
        
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor and runs it before it applies
        /// the values read from the file.
        /// </summary>
        public Hex2SVFConfig()
		{
            cfgVersion = 1;     // Default configuration version.
		}

        /// <summary>
        /// Serializes a configuration data object and writes it into a file specified
        /// by "file" parameter.
        /// </summary>
        /// <param name="file">A full path (and filename) to write</param>
        /// <param name="c">The configuration object to write. (Type: Hex2SVFConfig)</param>
        public static void Serialize(string file, Hex2SVFConfig c)
		{
			// The serializer is built from the runtime type of c, but Deserialize reads only
			// Hex2SVFConfig, so pass an instance of exactly this class or the file will not load
			// back. A null c throws here.
			XmlSerializer serializer = new XmlSerializer(c.GetType());
			// CreateText replaces any existing file at this path, so the previous settings are
			// gone once this line runs.
			StreamWriter writer = File.CreateText(file);
			serializer.Serialize(writer, c);
			writer.Flush();
			writer.Close();
		}

        /// <summary>
        /// De-Serializes a configuration data object from a file specified
        /// by "file" parameter. 
        /// </summary>
        /// <param name="file">A full path (and filename) to read configuration data from</param>
        /// <returns>The de-serialized configuration data (Type: Hex2SVFConfig)</returns>
        public static Hex2SVFConfig Deserialize(string file)
        {
            // Reading throws if the file is missing or its XML does not match this class, so
            // callers must handle that, for example by falling back to defaults.
            XmlSerializer serializer = new XmlSerializer(typeof(Hex2SVFConfig));
            using (StreamReader reader = File.OpenText(file))
            {
                // Elements absent from the file keep the values set by the constructor and field
                // initialisers: CfgVersion stays 1, strings stay null and options stay false.
                Hex2SVFConfig c = (Hex2SVFConfig)serializer.Deserialize(reader);
                reader.Close();
                return c;
            }
        }

        // Member properties
        // This section defines "get" and "set" acccessor functions for all member variables.
        public int CfgVersion
        {
            get { return cfgVersion; }
            set { cfgVersion = value; }
        }

        private Int32 deviceIndex;
        public Int32 DeviceIndex
        {
            get { return deviceIndex; }
            set { deviceIndex = value; }
        }

        private string inputHex;
        public string InputHex
        {
            get { return inputHex; }
            set { inputHex = value; }
        }

        private string inputHexBank2;
        public string InputHexBank2
        {
            get { return inputHexBank2; }
            set { inputHexBank2 = value; }
        }

        private string inputHexBank3;
        public string InputHexBank3
        {
            get { return inputHexBank3; }
            set { inputHexBank3 = value; }
        }

        private string inputHexScratch;
        public string InputHexScratch
        {
            get { return inputHexScratch; }
            set { inputHexScratch = value; }
        }

        private string outputSvf;
        public string OutputSvf
        {
            get { return outputSvf; }
            set { outputSvf = value; }
        }

        // Define 'HeaderTrailerInfo' struct with 'get' and 'set' accessors. 
        HeaderTrailerInfo headTrailInfo = new HeaderTrailerInfo();
        /// <summary>
        /// The initialiser means HeadTrailInfo is not null on a new object, and a file without this
        /// element leaves that fresh instance in place.
        /// </summary>
        public HeaderTrailerInfo HeadTrailInfo
        {
            get { return headTrailInfo; }
            set { headTrailInfo = value; }
        }

        // Programming options
        private bool programBank01; // Include Bank 0 and Bank 1 when programming
        public bool ProgramBank01 { 
            get { return programBank01; }
            set { programBank01 = value; }
        }

        private bool programBank2;  // Include Bank 2 when programming
        public bool ProgramBank2
        { 
            get { return programBank2; }
            set { programBank2 = value; }
        }

        private bool programBank3;  // Include Bank 3 when programming
        public bool ProgramBank3
        {
            get { return programBank3; }
            set { programBank3 = value; }
        }

        private bool eraseDevice;   // Erase device
        public bool EraseDevice
        {
            get { return eraseDevice; }
            set { eraseDevice = value; }
        }

        private bool blankCheck;    // Blankcheck
        public bool BlankCheck
        {
            get { return blankCheck; }
            set { blankCheck = value; }
        }

        private bool writeMain;     // Write main array
        public bool WriteMain
        {
            get { return writeMain; }
            set { writeMain = value; }
        }

        private bool writeScratch;  // Write scratch pad
        public bool WriteScratch
        {
            get { return writeScratch; }
            set { writeScratch = value; }
        }

        private bool skip0xFF;      // Skip writing 0xFF when programming the device
        public bool Skip0xFF
        {
            get { return skip0xFF; }
            set { skip0xFF = value; }
        }

        private bool checkWriteFail;    // Check write fail
        public bool CheckWriteFail
        {
            get { return checkWriteFail; }
            set { checkWriteFail = value; }
        }

        private bool readVerify;        // Read Verify (Compare)
        public bool ReadVerify
        {
            get { return readVerify; }
            set { readVerify = value; }
        }

        private bool readVerifyScratch; // Read Verify Scratch Pad
        public bool ReadVerifyScratch
        {
            get { return readVerifyScratch; }
            set { readVerifyScratch = value; }
        }

        private bool skip0xFFVerify;    // Skip 0xFF when verifying the contents
        public bool Skip0xFFVerify
        {
            get { return skip0xFFVerify; }
            set { skip0xFFVerify = value; }
        }

        private bool wrLock;            // Write Lock Enable
        public bool WrLock
        {
            get { return wrLock; }
            set { wrLock = value; }
        }

        private bool rdLock;            // Read Lock Enable
        public bool RdLock
        {
            get { return rdLock; }
            set { rdLock = value; }
        }
	}
}
