// Stand-in for: WIA, the Windows Image Acquisition 2.0 COM library (its interop assembly,
// namespace WIA), with the members FunSkan calls. There is one virtual scanner, present when the
// setting DMS_SKANER (environment variable) names an existing folder: each transfer hands over the
// next image file of that folder (by name) as it is, like a driver that delivers its own format;
// after the last one it reports an empty feeder. Its item keeps the scan properties (intent,
// resolution, brightness, contrast) that FunSkan sets and reads; they do not change the image.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WIA
{
    public enum WiaDeviceType
    {
        UnspecifiedDeviceType = 0,
        ScannerDeviceType = 1,
        CameraDeviceType = 2,
        VideoDeviceType = 3
    }

    public static class FormatID
    {
        public const string wiaFormatBMP = "{B96B3CAB-0728-11D3-9D7B-0000F81EF32E}";
        public const string wiaFormatPNG = "{B96B3CAF-0728-11D3-9D7B-0000F81EF32E}";
        public const string wiaFormatGIF = "{B96B3CB0-0728-11D3-9D7B-0000F81EF32E}";
        public const string wiaFormatJPEG = "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";
        public const string wiaFormatTIFF = "{B96B3CB1-0728-11D3-9D7B-0000F81EF32E}";
    }

    public class Property
    {
        object value;

        internal Property(int id, string name, object value, int min = 0, int max = 0)
        {
            PropertyID = id;
            Name = name;
            this.value = value;
            SubTypeMin = min;
            SubTypeMax = max;
        }

        public int PropertyID { get; }
        public string Name { get; }
        public int SubTypeMin { get; }
        public int SubTypeMax { get; }

        public object get_Value() { return value; }

        // As WIA does, the new value is converted to the property's own type.
        public void set_Value(ref object newValue)
        {
            value = Convert.ChangeType(newValue, value.GetType());
        }
    }

    public class Properties : IEnumerable
    {
        readonly List<Property> list;

        internal Properties(params Property[] properties) { list = properties.ToList(); }

        // The key is a property ID (number or its text) or a name; an unknown key throws.
        public Property get_Item(ref object key)
        {
            string k = Convert.ToString(key);
            Property p = list.FirstOrDefault(x => x.PropertyID.ToString() == k || x.Name == k);
            if (p == null)
                throw new ArgumentException("WIA: no property " + k + " (WIA_ERROR_PROPERTY_DOES_NOT_EXIST)");
            return p;
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public interface IItem
    {
        Properties Properties { get; }
    }

    public class Item : IItem
    {
        public Properties Properties { get; } = new Properties(
            new Property(6146, "Current Intent", 1),
            new Property(6147, "Horizontal Resolution", 150, 75, 1200),
            new Property(6148, "Vertical Resolution", 150, 75, 1200),
            new Property(6154, "Brightness", 0, -1000, 1000),
            new Property(6155, "Contrast", 0, -1000, 1000));

        // The next image of the folder: the one after those already handed over in this process.
        internal ImageFile Transfer()
        {
            string[] images = Directory.GetFiles(DeviceInfo.Folder)
                .Where(f => ".png .jpg .jpeg .bmp .gif .tif .tiff".Split(' ').Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.Ordinal).ToArray();
            // A scanner folder set anew is a new stack of pages.
            if (DeviceInfo.Folder != DeviceInfo.HandedOverFolder)
            {
                DeviceInfo.HandedOverFolder = DeviceInfo.Folder;
                DeviceInfo.HandedOver = 0;
            }
            if (DeviceInfo.HandedOver >= images.Length)
                throw new InvalidOperationException("WIA: no more images in " + DeviceInfo.Folder + " (WIA_ERROR_PAPER_EMPTY)");
            return new ImageFile(File.ReadAllBytes(images[DeviceInfo.HandedOver++]));
        }
    }

    public class Items
    {
        readonly Item item = new Item();

        // 1-based, as in WIA; the virtual scanner has one item (its flatbed).
        public Item this[int index]
        {
            get
            {
                if (index != 1)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return item;
            }
        }
    }

    public class Device
    {
        public string DeviceID { get { return DeviceInfo.ID; } }
        public Properties Properties { get; } = DeviceInfo.NameProperties();
        public Items Items { get; } = new Items();
    }

    public class DeviceInfo
    {
        internal const string ID = "{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}\\0000";
        internal static int HandedOver;
        internal static string HandedOverFolder;

        internal static string Folder { get { return Environment.GetEnvironmentVariable("DMS_SKANER"); } }

        internal static Properties NameProperties()
        {
            return new Properties(new Property(7, "Name", "Skaner wirtualny (DMS_SKANER)"));
        }

        public WiaDeviceType Type { get { return WiaDeviceType.ScannerDeviceType; } }
        public string DeviceID { get { return ID; } }
        public Properties Properties { get; } = NameProperties();

        public Device Connect()
        {
            if (!Directory.Exists(Folder))
                throw new InvalidOperationException("WIA: the scanner is offline (WIA_ERROR_OFFLINE)");
            return new Device();
        }
    }

    public class DeviceInfos : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            bool present = !string.IsNullOrEmpty(DeviceInfo.Folder) && Directory.Exists(DeviceInfo.Folder);
            return (present ? new[] { new DeviceInfo() } : new DeviceInfo[0]).GetEnumerator();
        }
    }

    public interface DeviceManager
    {
        DeviceInfos DeviceInfos { get; }
    }

    public class DeviceManagerClass : DeviceManager
    {
        public DeviceInfos DeviceInfos { get; } = new DeviceInfos();
    }

    public class Vector
    {
        readonly byte[] data;

        internal Vector(byte[] data) { this.data = data; }

        public object get_BinaryData() { return data; }
    }

    public class ImageFile
    {
        internal ImageFile(byte[] data) { FileData = new Vector(data); }

        public Vector FileData { get; }
    }

    public class CommonDialog
    {
        // The only device there is is chosen; null (cancel) when there is none.
        public Device ShowSelectDevice(WiaDeviceType DeviceType = WiaDeviceType.UnspecifiedDeviceType,
            bool AlwaysSelectDevice = false, bool CancelError = false)
        {
            foreach (DeviceInfo info in new DeviceInfos())
                return info.Connect();
            return null;
        }

        // FormatID is a request that a driver may ignore; this one delivers the file as it is.
        public object ShowTransfer(Item Item, string FormatID = WIA.FormatID.wiaFormatBMP, bool CancelError = false)
        {
            return Item.Transfer();
        }
    }
}
