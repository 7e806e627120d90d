// Part of the download server stand-in: zip archives of the data folder's resources, built when
// first asked for, whole or split in parts as DotNetZip lays a split archive on disk.
using Ionic.Zip;

class Archives
{
    // The smallest segment that DotNetZip writes.
    const int SegmentSize = 65536;

    readonly string data;
    readonly string cache;
    readonly Dictionary<string, List<string>> parts = new Dictionary<string, List<string>>();

    public Archives(string data, string cache)
    {
        this.data = data;
        this.cache = cache;
    }

    // Part 0 is the .zip that closes the archive, parts 1, 2, … are its segments .z01, .z02, …,
    // so that the client saves each under the name it has here. An unknown resource has none.
    public List<string> Parts(string resource)
    {
        lock (parts)
        {
            if (!parts.TryGetValue(resource, out var list))
            {
                list = new List<string>();
                string zip = Build(resource, "parts", SegmentSize);
                if (zip != null)
                {
                    list.Add(zip);
                    for (int i = 1; File.Exists(Path.ChangeExtension(zip, ".z" + i.ToString("00"))); i++)
                    {
                        list.Add(Path.ChangeExtension(zip, ".z" + i.ToString("00")));
                    }
                }
                parts[resource] = list;
            }
            return list;
        }
    }

    public string Whole(string resource)
    {
        lock (parts)
        {
            string zip = Path.Combine(cache, "whole", resource + ".zip");
            return File.Exists(zip) ? zip : Build(resource, "whole", 0);
        }
    }

    string Build(string resource, string kind, int segmentSize)
    {
        string folder = Path.Combine(data, resource);
        if (!Directory.Exists(folder))
        {
            return null;
        }

        string zip = Path.Combine(cache, kind, resource + ".zip");
        Directory.CreateDirectory(Path.GetDirectoryName(zip));
        using (var archive = new ZipFile())
        {
            archive.AddDirectory(folder);
            archive.MaxOutputSegmentSize = segmentSize;
            archive.Save(zip);
        }
        return zip;
    }
}
