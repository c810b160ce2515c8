namespace CustomValidation
{
    /// <include file='doc\ValidationSummary.uex' path='docs/doc[@for="SummarizeEventHandler"]/*' />
    public delegate void SummarizeEventHandler(object sender, SummarizeEventArgs e);
}
