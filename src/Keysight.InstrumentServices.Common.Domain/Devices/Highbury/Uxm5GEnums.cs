/*
 * Defines the value sets for instrument connectors, head modes and states, trigger wiring,
 * sequencing and sampling, plus the IHardware contract that exposes a connector list. Most enums
 * take implicit numbering from zero, while the connector, trigger and sampling enums carry
 * explicit numbers grouped into ranges.
 */
using System;
using System.Collections.Generic;

namespace Keysight.InstrumentServices.Common.Domain
{
	public enum Channel
	{
		A,
		B,
	}
	
	/// <summary>
	/// Numbers are grouped in blocks: 0 for unconnected, then 1–16, 100–107, 200–261 and 1000–1007;
	/// a new member needs a number not already used in any block.
	/// </summary>
	public enum ConnectorId
	{
		//Used to initialze an empty connector  (not attached to an Instrument/head)
		Not_Connected = 0,

        //uxm1
        C1 = 1,
        C2 = 2,
        C3 = 3,
        C4 = 4,
        C5 = 5,
        C6 = 6,
        C7 = 7,
        C8 = 8,
        C9 = 9,
        C10 = 10,
        C11 = 11,
        C12 = 12,
        C13 = 13,
        C14 = 14,
        C15 = 15,
        C16 = 16,

        //uxm5		
		IF1_1A = 100,
		IF1_1B = 101,
		IF1_2A = 102,
		IF1_2B = 103,
		IF1_3A = 104,
		IF1_3B = 105,
		IF1_4A = 106,
		IF1_4B = 107,

		MMW1 = 200,
		MMW2 = 201,
		MMW3 = 202,
		MMW4 = 203,
		MMW5 = 204,
		MMW6 = 205,
		MMW7 = 206,
		MMW8 = 207,
		MMW9 = 208,
		MMW10 = 209,
		MMW11 = 210,
		MMW12 = 211,
		MMW13 = 212,
		MMW14 = 213,
		MMW15 = 214,
		MMW16 = 215,
		MMW1_In = 216,
		MMW2_In = 217,
		MMW3_In = 218,
		MMW4_In = 219,
		MMW5_In = 220,
		MMW6_In = 221,
		MMW7_In = 222,
		MMW8_In = 223,
		MMW1_Out = 224,
		MMW2_Out = 225,
		MMW3_Out = 226,
		MMW4_Out = 227,
		MMW5_Out = 228,
		MMW6_Out = 229,
		MMW7_Out = 230,
		MMW8_Out = 231,

		CIU1_IF_1A = 232,
		CIU1_IF_1B = 233,
		CIU1_1A = 234,
		CIU1_1B = 235,

		//Aux
		AUX1_TX_A = 236,
		AUX1_RX_A = 237,
		AUX1_TX_B = 238,
		AUX1_RX_B = 239,
		AUX1_A = 240,
		AUX1_B = 241,

		CIU1_2A = 242,
		CIU1_2B = 243,
		CIU1_3A = 244,
		CIU1_3B = 245,
		CIU1_4A = 246,
		CIU1_4B = 247,

		CIU1_IF_2A = 248,
		CIU1_IF_2B = 249,
		CIU1_IF_3A = 250,
		CIU1_IF_3B = 251,
		CIU1_IF_4A = 252,
		CIU1_IF_4B = 253,

		CIU1_1A_TX = 254,
		CIU1_1B_TX = 255,
		CIU1_1A_RX = 256,
		CIU1_1B_RX = 257,
		CIU1_2A_TX = 258,
		CIU1_2B_TX = 259,
		CIU1_2A_RX = 260,
		CIU1_2B_RX = 261,

		RF1 = 1000,
		RF2 = 1001,
		RF3 = 1002,
		RF4 = 1003,
		RF5 = 1004,
		RF6 = 1005,
		RF7 = 1006,
		RF8 = 1007,
	}

	public enum ConnectorType
	{
		LF,
		IF,
		MMW
	};

	[Flags]
	public enum Direction
	{
		None = 0,
		TX = 1,
		RX = 2,
		/// <summary>
		/// TXRX equals TX | RX (1 | 2 = 3), so HasFlag(Direction.TX) is true for both TX and TXRX.
		/// </summary>
		TXRX = 3,
	}

	public enum HeadMode
	{
		TX,
		RX,
		Trigger,
		NegTrigger,
		TwoPort
	}

	/// <summary>
	/// Numbering differs from HeadMode because None takes 0: HeadState.TX is 1 while HeadMode.TX is
	/// 0, so converting between the two needs names rather than numeric casts.
	/// </summary>
	public enum HeadState
	{
		None,
		TX,
		RX,
		Trigger,
		NOTTrigger
	}

	public enum HeadTrigSource
	{
		TRIG_MODE_SW,
		TRIG_MODE_TRIG_1,
		TRIG_MODE_TRIG_3,
		TRIG_MODE_HOP_1,
		TRIG_MODE_HOP_2,
		TRIG_MODE_S_TRIG,
		TRIG_MODE_HW2,
		TRIG_MODE_HW1
	}

	public interface IHardware
	{
		List<Connector> Connectors { get; }
	}

	public enum ModemTestMode
	{
        OFF = 0, 			//0=Off               	
		SYNC = 1,
		RX_TEST = 2,		//(NR5G uses PXSQ2: RX Test)    
		TP_TEST = 3,		//3=TP test serdes
		TP_MASTER = 4,	//(NR5G uses PXSQ4: TP Master)
		TP_SLAVE = 5,	//(NR5G uses PXSQ5: TP Slave)    
		FS_CAL  = 6,     //FS_CAL
		TX_CW   = 7      //TX_CW
	}

	public enum SeqAwgPlayMode
	{
		SING = 0, //Single Mode
		REP = 1,  //Repeat Mode  
	}

	public enum SequenceStatus
	{
		WAIT,
		RUNN,
		EXEC,
		ERROR
	}

	public enum SequenceType
	{
		PERIODIC,//SEM.CW
		ARBITRARY //AWG
	}

    /// <summary>
    /// Each value is the rate in its comment times 1000, e.g. 122.88 gives 122880; each step
    /// doubles the one before.
    /// </summary>
    public enum ServiceSamplingFrequency
    {
        Sample_30_72 = 30720, //30.72 Logical Sampling Rate
        Sample_61_44 = 61440, //61.44 Logical Sampling Rate
        Sample_122_88 = 122880, //122.88 Logical Sampling Rate
        Sample_245_76 = 245760, //245.76 Logical Sampling Rate
        Sample_491_52 = 491520, //491.52 Logical Sampling Rate
    }

    public enum SourceType
	{
		CW, //Continuous Wave Mode
		AWG //Arbitrary Waveform generator mode; IQ ==> IF ==> RF upconversion chain
	}

	/// <summary>
	/// UXM1 connectors reuse the UXM0 numbering offset by 100, e.g. DCB1_A1 is 3 on UXM0 and 103 on
	/// UXM1.
	/// </summary>
	public enum TriggerConnector
	{
		DCB1_B1_UXM0 = 1,
		DCB1_B2_UXM0 = 2,
		DCB1_A1_UXM0 = 3,
		DCB1_A2_UXM0 = 4,
		DCB1_BNC1_UXM0 = 5,
		DCB1_BNC2_UXM0 = 6,
		DCB1_B1_UXM1 = 101,
		DCB1_B2_UXM1 = 102,
		DCB1_A1_UXM1 = 103,
		DCB1_A2_UXM1 = 104,
		DCB1_BNC1_UXM1 = 105,
		DCB1_BNC2_UXM1 = 106,
	}

	public enum TriggerInputSource
	{
		IMM = 0,
		INT = 1,
		VID = 2,
		RFB = 3,
		TS = 4,
	}
}
