/*
 * Checks that a new regedit object reports no registration, returns 0 from can_reg and rejects
 * licence.dat.
 */
using regedit_comLib;
using Xunit;

public class RegeditTests
{
    [Fact]
    public void TheLicenceServerStandInRefuses()
    {
        regedit licence = new regedit();
        Assert.False(licence.is_reg_ed());
        Assert.Equal(0, licence.can_reg("ABC-123", 30));
        Assert.False(licence.regedit_from_file("licence.dat"));
    }
}
