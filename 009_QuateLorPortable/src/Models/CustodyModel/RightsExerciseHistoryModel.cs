namespace QuateLor.Portable.Models.CustodyModel
{
    /// <summary>
    /// Rights exercise history row; all values, counts and amounts included, are kept as server
    /// strings for display.
    /// </summary>
    public class RightsExerciseHistoryModel
    {
        /// <summary>
        /// Ngày nhập
        /// </summary>
        public string TheDay { get; set; }

        /// <summary>
        /// Giao dịch
        /// </summary>
        public string TheDeal { get; set; }

        /// <summary>
        /// Số sở hữu
        /// </summary>
        public string NumberOfOwnership { get; set; }
        
        /// <summary>
        /// Số tiền phải trả
        /// </summary>
        public string TheAmountPayable { get; set; }

        /// <summary>
        /// Số mua
        /// </summary>
        public string PurchaseAmount { get; set; }

        /// <summary>
        /// Số quyền mua đủ điều kiện
        /// </summary>
        public string NumberOfApplicablePurchasingRights { get; set; }

        /// <summary>
        /// Lenh chuyen tien
        /// </summary>
        public string MoneyOrderStatus { get; set; }

        /// <summary>
        /// So chuyen nhuong
        /// </summary>
        public string AssigneeNumber { get; set; }

        /// <summary>
        /// So sau khi chuyen nhuong
        /// </summary>
        public string OwnershipNumberAfterAssignment { get; set; }
    }
}
