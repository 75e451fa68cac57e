/*
 * Names every pairing of source and target unit among display, document, inch, millimeter, pixel
 * and point, identity pairs included: thirty-six members numbered source-major, so source index
 * times six plus target index gives the value, e.g. DocumentToInch is 6+2=8.
 */
namespace DraneVio
{
	public enum UnitConvertAction{
		DisplayToDisplay ,
		DisplayToDocument,
		DisplayToInch,
		DisplayToMillimeter,
		DisplayToPixel,
		DisplayToPoint,
		DocumentToDisplay,
		DocumentToDocument,
		DocumentToInch,
		DocumentToMillimeter,
		DocumentToPixel,
		DocumentToPoint,
		InchToDisplay,
		InchToDocument,
		InchToInch,
		InchToMillimeter,
		InchToPixel,
		InchToPoint,
		MillimeterToDisplay,
		MillimeterToDocument,
		MillimeterToInch,
		MillimeterToMillimeter,
		MillimeterToPixel,
		MillimeterToPoint,
		PixelToDisplay,
		PixelToDocument,
		PixelToInch,
		PixelToMillimeter,
		PixelToPixel,
		PixelToPoint,
		PointToDisplay,
		PointToDocument,
		PointToInch,
		PointToMillimeter,
		PointToPixel,
		PointToPoint}
}
