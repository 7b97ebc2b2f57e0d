namespace QuateLor.Portable.Configurations
{
    public class ContactCenter
    {
        public ContactCenter()
        {
        }

        public ContactCenter(string contactNumber, string centerNameVi, string centerNameEn)
        {
            ContactNumber = contactNumber;
            CenterName_VI = centerNameVi;
            CenterName_EN = centerNameEn;
        }

        public string ContactNumber { get; set; }
        public string CenterName_VI { get; set; }
        public string CenterName_EN { get; set; }
    }
}
