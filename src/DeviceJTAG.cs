/*
 * Parses one comma-separated device description line into read-only fields through a single
 * anchored regular expression built in the constructor. A match fills every field from its named
 * group, with hex groups read as hex and the rest as decimal. A line that doesn't match leaves the
 * strings null and the numbers zero, so name is null only when parsing failed.
 */
using System.Text.RegularExpressions;

namespace VelleBex
{
	class DeviceJTAG
	{
		public DeviceJTAG(string lineToParse)
		{
			// The pattern is anchored at both ends, so extra text before the name or after the
			// last bracket rejects the whole line. Only surrounding whitespace is allowed. The
			// name must be C8051F followed by exactly three digits or x/X characters.
			Regex r = new Regex(
				@"^(?<name>C8051F[0-9xX]{3})\s*" +
				@",\s*0x(?<familyId>[0-9a-fA-F]{2})" +
				@"\s*,\s*0x(?<derivativeId>[0-9a-fA-F]{2})" +
				@"\s*,\s*0x(?<codeBase>[0-9a-fA-F]{1,8})" +
				@"\s*,\s*0x(?<codeTop>[0-9a-fA-F]{1,8})" +
				@"\s*,\s*(?<codeBlock>[0-9]{1,8})" +
				@"\s*,\s*(?<hasSFLE>[01])" + // range: 0-1
				@"\s*,\s*0x(?<scratchBase>[0-9a-fA-F]{1,8})" +
				@"\s*,\s*0x(?<scratchTop>[0-9a-fA-F]{1,8})" +
				@"\s*,\s*(?<scratchBlock>[0-9]{1,8})" +
				@"\s*,\s*0x(?<writeLockAddr>[0-9a-fA-F]{1,8})" +
				@"\s*,\s*0x(?<readLockAddr>[0-9a-fA-F]{1,8})" +
				@"\s*,\s*(?<addressLength>[0-9]{2})" +
				@"\s*,\s*0x(?<statCtrl>[0-9a-fA-F]{4})" +
				@"\s*,\s*0x(?<flashScale>[0-9a-fA-F]{2})" +
				@"\s*,\s*\[(?<eraseTime>.*)]" + // Text string describing erase time range from datasheet.
				@"\s*,\s*\[(?<writeTime>.*)]" + // Text string describing write time range from datasheet.
				@"\s*,\s*\[(?<initSequenceFileName>.*)]" + // Name of initialization sequence file to use for this device.
				@"\s*$");

			// Each digit limit in the pattern keeps its value within the target type. For example,
			// at most 8 hex digits fit a uint and 4 hex digits fit a ushort, so none of the Parse
			// calls below can overflow once the match succeeds.
			Match m = r.Match(lineToParse);
			if (m.Success)
			{
				name = m.Groups["name"].Value;
				// AllowHexSpecifier takes the digits after the literal 0x, which the pattern has
				// already consumed. For example, the group 1F gives 31.
				familyId = byte.Parse(m.Groups["familyId"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				derivativeId = byte.Parse(m.Groups["derivativeId"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				codeBase = uint.Parse(m.Groups["codeBase"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				codeTop = uint.Parse(m.Groups["codeTop"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				codeBlock = uint.Parse(m.Groups["codeBlock"].Value, System.Globalization.NumberStyles.Integer);
				// The pattern admits only 0 or 1 here, so hasSFLE is always one of those two
				// values.
				hasSFLE = uint.Parse(m.Groups["hasSFLE"].Value, System.Globalization.NumberStyles.Integer);
				scratchBase = uint.Parse(m.Groups["scratchBase"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				scratchTop = uint.Parse(m.Groups["scratchTop"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				scratchBlock = uint.Parse(m.Groups["scratchBlock"].Value, System.Globalization.NumberStyles.Integer);
				writeLockAddr = uint.Parse(m.Groups["writeLockAddr"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				readLockAddr = uint.Parse(m.Groups["readLockAddr"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				// Two decimal digits are required, so addressLength ranges from 0 to 99.
				addressLength = ushort.Parse(m.Groups["addressLength"].Value, System.Globalization.NumberStyles.Integer);
				statCtrl = ushort.Parse(m.Groups["statCtrl"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				flashScale = byte.Parse(m.Groups["flashScale"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
				// Bracketed fields keep their inner text verbatim, without the brackets, and may
				// be empty.
				eraseTime = m.Groups["eraseTime"].Value;
				writeTime = m.Groups["writeTime"].Value;
				initSequenceFileName = m.Groups["initSequenceFileName"].Value;
			}
			else
			{
				name = null;
				familyId = 0;
				derivativeId = 0;
				codeBase = 0;
				codeTop = 0;
				codeBlock = 0;
				hasSFLE = 0;
				scratchBase = 0;
				scratchTop = 0;
				scratchBlock = 0;
				writeLockAddr = 0;
				readLockAddr = 0;
				addressLength = 0;
				statCtrl = 0;
				flashScale = 0;
				eraseTime = null;
				writeTime = null;
				initSequenceFileName = null;
			}
		}

		public readonly string name;
		public readonly byte familyId;
		public readonly byte derivativeId;
		public readonly uint codeBase;
		public readonly uint codeTop;
		public readonly uint codeBlock;
		public readonly uint hasSFLE;
		public readonly uint scratchBase;
		public readonly uint scratchTop;
		public readonly uint scratchBlock;
		public readonly uint writeLockAddr;
		public readonly uint readLockAddr;
		public readonly ushort addressLength;
		public readonly ushort statCtrl;
		public readonly byte flashScale;
		public readonly string eraseTime;
		public readonly string writeTime;
		public readonly string initSequenceFileName;
	}
}
