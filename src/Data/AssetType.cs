/*
 * An asset type with an integer key and a name.
 */
namespace DortaDor.Data
{
    public class AssetType
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
