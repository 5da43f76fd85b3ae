/*
 * Scrolling model whose steps are measured in virtual units. It stores only the step size and
 * reports three calibrator types: tiny, titan and normal. SteppedTitanCalibrator casts the model
 * back to this class to read VirtualSmallChange.
 */
using System;

namespace quavono
{
	public class SteppedScrollingModel : ScrollingModel
	{
		private int _VirtualSmallChange;

		public SteppedScrollingModel(int aVirtualStep)
		{
			_VirtualSmallChange = aVirtualStep;
		}

		public override ScrollingModel Clone()
		{
			return new SteppedScrollingModel(_VirtualSmallChange);
		}
		
		public override Type TinyCalibratorType
		{
			get
			{
				return typeof(SteppedTinyCalibrator);
			}
		}

		public override Type TitanCalibratorType
		{
			get
			{
				return typeof(SteppedTitanCalibrator);
			}
		}
		
		public override Type NormalCalibratorType
		{
			get
			{
				return typeof(SteppedCalibrator);
			}
		}

		public int VirtualSmallChange
		{
			get
			{
				return _VirtualSmallChange;
			}
			set
			{
				_VirtualSmallChange = value;
			}
		}
	}
}
