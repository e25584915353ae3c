/*
 * Holds one point's attributes for a trace. Tag names, units, descriptor, zero, span, type and
 * display settings are public fields, while the server name, digital set name, and digital code
 * and number are read-only. No member here assigns the values behind those read-only properties;
 * IsDataSet and IsModuleContext can be read and written.
 */
using System;
using System.Runtime.InteropServices;
using PISDK;

namespace SvgConverter
{
	[Guid("C34AEC46-D6B1-47F1-A3DC-0E9B112AD154")]
	[ProgId("SvgConverter.cPointAttributes")]
	public class cPointAttributes
	{
		/// <summary>
		/// When IsDataSet is true, cTrace joins ServerName, Tag and Tag2 into one reference;
		/// otherwise it uses only Tag.
		/// </summary>
		public string Tag;
		public string Tag2;
		private string msServerName;

		public string EngUnits;
		//point descriptor
		public string Descriptor;
		//typical zero
		public double Zero;
		//typical span
		public double Span;
		public bool Steped;
		private Server moSrv;
		//see PIPointTypeEnum
		public short TagType;
		public short DisplayDigits;
		public int PBPointNumber;
		
		public float TypicalValue;
		public string NumericFormat;

		private int mlDigCode;
		private int mlDigNumber;
		
		private string msDigitalSetName;
		private bool mbIsDataSet;
		
		private bool mbIsModuleContext;

		public string ServerName
		{
			get
			{
				string ServerName = msServerName;
				return ServerName;
			}
		}

		public string DigitalSetName
		{
			get
			{
				string DigitalSetName = msDigitalSetName;
				return DigitalSetName;
			}
		}

		public int DigCode
		{
			get
			{
				int DigCode = mlDigCode;
				return DigCode;
			}
		}

		public int DigNumb
		{
			get
			{
				int DigNumb = mlDigNumber;
				return DigNumb;
			}
		}

		public bool IsDataSet
		{
			get
			{
				bool IsDataSet = mbIsDataSet;
				return IsDataSet;
			}
			set
			{
				mbIsDataSet = value;
			}
		}

		public bool IsModuleContext
		{
			get
			{
				bool IsModuleContext = mbIsModuleContext;
				return IsModuleContext;
			}
			set
			{
				mbIsModuleContext = value;
			}
		}
	}
}
