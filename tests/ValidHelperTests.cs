/*
 * Fixes which address forms IsValidEmail accepts, and that a null argument throws
 * ArgumentNullException.
 */
using System;
using System.Linq;
using Xunit;

public class ValidHelperTests
{
    [Fact]
    public void EmailsAreValidOnlyInFullForm()
    {
        // A bracketed IP domain passes, while a double dot, a domain without a dot, or an empty
        // local part fails.
        Assert.Equal(new[] { true, true, false, false, false },
            new[] { "hong.gil@corp.test", "a@[192.168.0.1]", "a..b@corp.test", "hong@corp", "@corp.test" }.Select(ValidHelper.IsValidEmail));
        Assert.Throws<ArgumentNullException>(() => ValidHelper.IsValidEmail(null));
    }
}
