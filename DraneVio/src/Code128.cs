/*
 * Enumerations for barcode drawing: four drawing directions, a custom character set numbered from
 * zero, and Code 128 code-set selectors with their control values.
 */
namespace DraneVio
{
	public enum BarcodeDirection {Horizontal = 0,VerticalUp,VerticalDown,HorizontalReverse}

	enum CustomBarcodeChar { Num0=0,Num1,Num2,Num3,Num4,Num5,Num6,Num7,Num8,Num9 
		,Haifun,CC1,CC2,CC3,CC4,CC5,CC6,CC7,CC8,Start,Stop,CharA,CharB,CharC,CharD,CharE,CharF,CharG,CharH,CharI
		,CharJ,CharK,CharL,CharM,CharN,CharO,CharP,CharQ,CharR,CharS,CharT,CharU,CharV,CharW,CharX,CharY,CharZ}
	enum Code128Char {StartA=103,StartB=104,StartC=105}

	enum Code128CodeSet {CodeNone = -1,CodeSetA,CodeSetB,CodeSetC}

	/// <summary>
	/// Values 100 and 101 switch to different sets in tables A, B and C, so a value can only be
	/// read against the current code set.
	/// </summary>
	enum Code128CharA {EndOfTable=95,Func3=96,Func2=97,Shift=98,CodeC=99,CodeB=100,Func4=101,Func1=102
		,StartA=103,StartB=104,StartC=105}
	enum Code128CharB {EndOfTable=95,Func3=96,Func2=97,Shift=98,CodeC=99,Func4=100,CodeA=101,Func1=102
		,StartA=103,StartB=104,StartC=105}
	enum Code128CharC {EndOfTable=99,CodeB=100,CodeA=101,Func1=102
		,StartA=103,StartB=104,StartC=105}

}
