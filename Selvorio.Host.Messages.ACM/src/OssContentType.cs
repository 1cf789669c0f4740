/*
 * Byte codes 0 to 99, contiguous, each naming a file type by its usual extension, for an object's
 * content type. Names that would begin with a digit take a T_ prefix, as in T_7z, T_3gpp and
 * T_3gp, because C# identifiers cannot start with a digit. Related pairs such as Htm and Html, Jpg
 * and Jpeg, or Tif and Tiff each keep their own distinct value.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum OssContentType : byte
    {
        
        /// <summary>
        /// Html takes 0, so a zero-initialized field reads as Html rather than as an unset value.
        /// </summary>
        Html = 0,
        
        Htm = 1,
        
        Shtml = 2,
        
        Css = 3,
        
        Xml = 4,
        
        Gif = 5,
        
        Jpeg = 6,
        
        Jpg = 7,
        
        Js = 8,
        
        Atom = 9,
        
        Rss = 10,
        
        Mml = 11,
        
        Txt = 12,
        
        Jad = 13,
        
        Wml = 14,
        
        Htc = 15,
        
        Png = 16,
        
        Tif = 17,
        
        Tiff = 18,
        
        Wbmp = 19,
        
        Ico = 20,
        
        Jng = 21,
        
        Bmp = 22,
        
        Svg = 23,
        
        Svgz = 24,
        
        Webp = 25,
        
        Jar = 26,
        
        War = 27,
        
        Ear = 28,
        
        Hqx = 29,
        
        Doc = 30,
        
        Pdf = 31,
        
        Ps = 32,
        
        Eps = 33,
        
        Ai = 34,
        
        Rtf = 35,
        
        Xls = 36,
        
        Ppt = 37,
        
        Wmlc = 38,
        
        Kml = 39,
        
        Kmz = 40,
        
        T_7z = 41,
        
        Cco = 42,
        
        Jardiff = 43,
        
        Jnlp = 44,
        
        Run = 45,
        
        Pl = 46,
        
        Pm = 47,
        
        Prc = 48,
        
        Pdb = 49,
        
        Rar = 50,
        
        Rpm = 51,
        
        Sea = 52,
        
        Swf = 53,
        
        Sit = 54,
        
        Tcl = 55,
        
        Tk = 56,
        
        Der = 57,
        
        Pem = 58,
        
        Crt = 59,
        
        Xpi = 60,
        
        Xhtml = 61,
        
        Zip = 62,
        
        Wgz = 63,
        
        Bin = 64,
        
        Exe = 65,
        
        Dll = 66,
        
        Deb = 67,
        
        Dmg = 68,
        
        Eot = 69,
        
        Iso = 70,
        
        Img = 71,
        
        Msi = 72,
        
        Msp = 73,
        
        Msm = 74,
        
        Mid = 75,
        
        Midi = 76,
        
        Kar = 77,
        
        Mp3 = 78,
        
        Ogg = 79,
        
        M4a = 80,
        
        Ra = 81,
        
        T_3gpp = 82,
        
        T_3gp = 83,
        
        Mp4 = 84,
        
        Mpeg = 85,
        
        Mpg = 86,
        
        Mov = 87,
        
        Webm = 88,
        
        Flv = 89,
        
        M4v = 90,
        
        Mng = 91,
        
        Asx = 92,
        
        Asf = 93,
        
        Wmv = 94,
        
        Avi = 95,
        
        Ts = 96,
        
        M3u8 = 97,
        
        Apk = 98,
        
        /// <summary>
        /// Null sits at 99, the last value, not at 0, so a default field holds Html, not Null.
        /// </summary>
        Null = 99,
    }
}
