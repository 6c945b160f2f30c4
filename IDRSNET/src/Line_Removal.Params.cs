namespace IDRSNET
{
	namespace DefaultParams
	{
		/// <summary>
		/// <para>
		/// <strong>LineRemoval</strong> class contains the default values when using static LineRemoval member variables.
		/// <note><strong>Note</strong> All the fields are read only (const)</note>
		/// </para>
		/// </summary>
		public class LineRemoval
		{
			/* FIELDS: */	  
			// Minimum length of horizontal lines (in pixels).
			public const int HorizontalMinLength	= 128;
														
			// Maximum thickness of horizontal lines (in pixels).
			public const int HorizontalMaxThickness	=  16;
														
			// Maximum acceptable gap for horizontal lines (in pixels).
			public const int	HorizontalMaxGap	=   2;
														
			// If a removed line is not broken by 'HorizontalMaxGap', it will be removed full length (including overlaps).
			// The vertical dilation factor determines how close adjacent lines need to be before the full length is removed (in pixels).
			public const int	HorizontalDilate	=   1;
														
			// After line removal is complete, segments of removed horizontal lines that are
			// smaller than this value in the horizontal direction will be cleaned from the image (in pixels).
			public const int	HorizontalCleanX	=   1;
														
			// After line removal is complete, segments of removed horizontal lines that are
			// smaller than this value in the vertical direction will be cleaned from the image (in pixels).
			public const int	HorizontalCleanY	=   1;
														
			// Minimum length of vertical lines (in pixels).
			public const int	VerticalMinLength	= 128;
														
			// Maximum thickness of vertical lines (in pixels).
			public const int	VerticalMaxThickness =  16;
														
			// Maximum acceptable gap for vertical lines (in pixels).
			public const int	VerticalMaxGap		=   2;	

			// If a removed line is not broken by 'VerticalMaxGap', it will be removed full length (including overlaps).
			// The horizontal dilation factor determines how close adjacent lines need to be before the full length is removed (in pixels).
			public const int	VerticalDilate		=   1;
														
			// After line removal is complete, segments of removed vertical lines that are smaller than
			// this value in the horizontal direction will be cleaned from the image (in pixels).
			public const int	VerticalCleanX		=   1;
														
			// After line removal is complete, segments of removed vertical lines that are smaller than
			// this value in the vertical direction will be cleaned from the image (in pixels).
			public const int	VerticalCleanY		=   1;
		}
	}
}
