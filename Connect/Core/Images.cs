/*
 * Row type of the SQLite Images table; the tests filter it by Status and ImageType.
 */
namespace Core
{
    public class Images
    {
        public int Status { get; set; }
        public string ImageType { get; set; }
        public int SkillProcedureId { get; set; }
        public int Userid { get; set; }
        public int Studentid { get; set; }
        public string Data { get; set; }
    }
}
