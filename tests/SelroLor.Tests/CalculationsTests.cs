/*
 * Checks the configuration values that Calculations derives from engine displacement, calibration
 * readings and injector data, against fixed numbers.
 */
using System;
using Xunit;

namespace SelroLor.Tests
{
    public class CalculationsTests
    {
        [Fact]
        public void EngineDisplacementGivesATenthInWholeNumbers()
        {
            // 1998 gives 199, not 200, so the tenth is cut rather than rounded.
            Assert.Equal(199, Calculations.ConfigFromEngineDisplacement(1998));
        }

        [Fact]
        public void CalibrationScalesBySpentLitresOverUsedAdditive()
        {
            Assert.Equal(160, Calculations.ConfigFromCalibration(160, 10000, 11000, 500, 400, 10));
            // Only the fourth and fifth arguments change: 500−400=100 gives 160, and 500−450=50
            // gives 320. Halving the additive used doubles the result.
            Assert.Equal(320, Calculations.ConfigFromCalibration(160, 10000, 11000, 500, 450, 10));
            // Equal second and third arguments, with no distance between them, are refused.
            Assert.Throws<ArgumentException>(() => Calculations.ConfigFromCalibration(160, 11000, 11000, 500, 400, 10));
            Assert.Throws<ArgumentException>(() => Calculations.ConfigFromCalibration(160, 10000, 11000, 400, 400, 10));
        }

        [Fact]
        public void CalsafenUsesTheInjectorsGasYield()
        {
            Assert.Equal(250, Calculations.ConfigFromCalsafen(1200, 4, 2));
            // A negative third argument fails with some exception, of any type.
            Assert.ThrowsAny<Exception>(() => Calculations.ConfigFromCalsafen(1200, 4, -1));
        }
    }
}
