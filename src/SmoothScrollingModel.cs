/*
 * Supplies the smooth tiny, titan and normal calibrator types to the base ScrollingModel.
 */
using System;
namespace quavono
{
	public class SmoothScrollingModel : ScrollingModel {
		public override Type TinyCalibratorType {
			get {
				return typeof(SmoothTinyCalibrator);
			}
		}

		public override Type TitanCalibratorType {
			get {
				return typeof(SmoothTitanCalibrator);
			}
		}

		public override Type NormalCalibratorType {
			get {
				return typeof(SmoothCalibrator);
			}
		}
	}
}
