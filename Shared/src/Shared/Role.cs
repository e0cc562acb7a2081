namespace Shared
{
    public class Role
    {
        public string Name { get; set; }
    }
}
