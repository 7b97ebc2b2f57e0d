using System.Collections.Generic;
using QuateLor.Portable.Models.CustodyModel;

namespace QuateLor.Portable.Helpers
{
    /// <summary>
    /// The rights-status filter choices in picker order. Entry 0 is "all"; the others are the
    /// server's status texts (the ones RightExerciseHelper.RightsStatus translates).
    /// </summary>
    public static class DataStatusRights
    {
        public static List<StatusModelRights> Data()
        {
            return new List<StatusModelRights>
            {
                new StatusModelRights("Tất cả"),
                new StatusModelRights("Chưa thực hiện"),
                new StatusModelRights("Từ chối quyền"),
                new StatusModelRights("Đã nộp một phần"),
                new StatusModelRights("Đã nộp đủ tiền"),
                new StatusModelRights("Chờ giao dịch"),
                new StatusModelRights("Đã phân bổ"),
                new StatusModelRights("Đã hủy quyền"),
                new StatusModelRights("Đã đăng ký mua"),
                new StatusModelRights("Chưa chốt danh sách"),
                new StatusModelRights("Đã chốt  Ds gửi TT Lưu ký")
            };
        }
    }
}
