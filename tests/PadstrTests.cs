using CustomValidation;
using Xunit;

public class PadstrTests
{
    [Fact]
    public void MD5Encrypt_of_cpu_id_with_disk_id_decrypts_back_with_the_keyed_disk_id()
    {
        Padstr p = new Padstr();
        string code = p.MD5Encrypt("BFEBFBFF000906EA", "WD-123");
        Assert.Matches("^[0-9A-F]{32}$", code);
        Assert.Equal(code, new Padstr().MD5Encrypt("BFEBFBFF000906EA", "WD-123"));
        Assert.NotEqual(code, p.MD5Encrypt("BFEBFBFF000906EA", "WD-124"));
        // Encrypt prefixes the key with the sum of its characters 1..19 ('D'+'-'+'1'+'2'+'3' = 263)
        // and the text with the sum of its own (918), and encrypts the text's first ten characters.
        Assert.Equal("918BFEBFBF", p.MD5Decrypt(code, "263WD-123"));
    }

    [Fact]
    public void SetOrgStr_marks_the_end_only_for_empty_text()
    {
        Padstr p = new Padstr();
        p.setCS(2, 1.143f, 1, 0.571f);
        p.setOrgStr("syvalio");
        Assert.False(p.hasEnd);
        Assert.Equal(0, p.SJHS);
        p.setOrgStr("  ");
        Assert.True(p.hasEnd);
    }
}
