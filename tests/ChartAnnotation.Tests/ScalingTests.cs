/*
 * Checks that Scaling raises PropertyChanged, naming the property, when ScaleX or ScaleY gets a
 * new value, and raises nothing when a scale is set to the value it already holds.
 */
using System.Collections.Generic;
using ChartAnnotation.Classes;
using Xunit;

namespace ChartAnnotation.Tests
{
    public class ScalingTests
    {
        [Fact]
        public void RaisesPropertyChangedOnlyWhenAScaleChanges()
        {
            var scaling = new Scaling();
            var changed = new List<string>();
            scaling.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            scaling.ScaleX = 14;
            scaling.ScaleY = 14;
            Assert.Equal(new[] { "ScaleX", "ScaleY" }, changed);

            // Setting both scales to 14 again must add no names, so the count stays at the two
            // from the first assignments.
            scaling.ScaleX = 14;
            scaling.ScaleY = 14;
            Assert.Equal(2, changed.Count);
        }
    }
}
