using System;

namespace CustomValidation
{
    /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationCompareOperator"]/*' />
    public enum ValidationCompareOperator
    {
        /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationCompareOperator.Equal"]/*' />
        Equal = 1,

        /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationCompareOperator.GreaterThan"]/*' />
        GreaterThan = 2,

        /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationCompareOperator.GreaterThanEqual"]/*' />
        GreaterThanEqual = 3,

        /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationCompareOperator.LessThan"]/*' />
        LessThan = 4,

        /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationCompareOperator.LessThanEqual"]/*' />
        LessThanEqual = 5,

        /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationCompareOperator.NotEqual"]/*' />
        NotEqual = 6 ,

        DataTypeCheck = 0        
    }

    /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationDataType"]/*' />
    public enum ValidationDataType
    {
        /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationDataType.Currency"]/*' />
        Currency = 0,

        /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationDataType.Date"]/*' />
        Date = 1,

        /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationDataType.Double"]/*' />
        Double = 2,

        /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationDataType.Integer"]/*' />
        Integer = 3,

        /// <include file='doc\Enums.uex' path='docs/doc[@for="ValidationDataType.String"]/*' />
        String = 4
    }

    public enum ValidationDepth
    {
        ContainerOnly = 0,
        All = 1
    }

    /// <include file='doc\ValidationSummary.uex' path='docs/doc[@for="ValidationSummaryDisplayMode"]/*' />
    public enum ValidationSummaryDisplayMode
    {
        /// <include file='doc\ValidationSummary.uex' path='docs/doc[@for="ValidationSummaryDisplayMode.List"]/*' />
        List = 0,

        /// <include file='doc\ValidationSummary.uex' path='docs/doc[@for="ValidationSummaryDisplayMode.BulletList"]/*' />
        BulletList = 1,

        /// <include file='doc\ValidationSummary.uex' path='docs/doc[@for="ValidationSummaryDisplayMode.SingleParagraph"]/*' />
        SingleParagraph = 2,

        /// <include file='doc\ValidationSummary.uex' path='docs/doc[@for="ValidationSummaryDisplayMode.Simple"]/*' />
        Simple = 3
    }
}
