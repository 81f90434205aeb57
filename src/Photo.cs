/*
 * Holds one photo's details and its image as a Base64 data URI. Setting FileName reads the image
 * size and caches a JPEG re-encoding; data returns that cache, a fresh encoding, or empty text.
 * Save2File decodes data back to a bitmap and writes it in the format its extension asks for.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;


namespace selraTix.Specimen
{
    /// <summary>
    /// 照片类
    /// </summary>
    public class Photo
    {
        /// <summary>
        /// Kept only when the file exists, and read by the data getter.
        /// </summary>
        private string _FileName = "";
        private string _Base64 = "";
        /// <summary>
        /// 本地照片文件
        /// </summary>
        public string FileName 
        {
            set
            {
                // A path that does not exist is ignored, and earlier values stay.
                if (System.IO.File.Exists(value))
                {
                    _FileName = value;
                    try
                    {
                        Bitmap b = new Bitmap(_FileName);
                        width = b.Width;
                        height = b.Height;
                        b.Dispose();
                        // ImageToBase64 returns null on failure, in which case the earlier Base64
                        // is kept.
                        string base64 = ImageToBase64(_FileName);
                        if (!string.IsNullOrEmpty(base64))
                        {
                            _Base64 = base64;
                        }
                    }
                    catch
                    {
                        // -1 for both sizes marks a file that could not be decoded as an image, and its
                        // old data is dropped.
                        width = -1;
                        height = -1;
                        _Base64 = "";
                    }
                }
            }
        }
        public string title { get; set; }
        public string url { get; set; }
        /// <summary>
        /// 关键字
        /// </summary>
        public string tags { get; set; }

        /// <summary>
        /// 拍摄人
        /// </summary>
        public string author { get; set; }
        /// <summary>
        /// 拍照时间
        /// </summary>
        public string time { get; set; }

        public int width { set; get; }
        public int height { get; set; }

        /// <summary>
        /// 返回图像的Base64编码
        /// </summary>
        public string data 
        {
            get
            {
                // The order is: cached text first, then empty when no file was set, otherwise a
                // new encoding of the file, which may be null.
                if (!string.IsNullOrEmpty( _Base64))
                    return _Base64;
                else if (string.IsNullOrEmpty(_FileName))
                    return string.Empty;
                else
                    return ImageToBase64(_FileName);
            }
            set
            {
                // Empty input is ignored, so data cannot be cleared this way.
                if (string.IsNullOrEmpty(value))
                    return; 
                _Base64 = value;
            }
        }



        /// <summary>
        /// Strips a known data URI prefix so plain Base64 remains; any other prefix makes
        /// FromBase64String throw.
        /// </summary>
        public  static Bitmap Base64ToImage(string base64)
        {
            //去掉字符串开头index
            base64 = base64.Replace("data:image/png;base64,", "")
                .Replace("data:image/jgp;base64,", "")
                .Replace("data:image/jpg;base64,", "")
                .Replace("data:image/jpeg;base64,", "");
            //Base64格式转为一个byte[]数组
            byte[] bytes = Convert.FromBase64String(base64);
            //从byte[]数组读入到内存中
            MemoryStream ms = new MemoryStream(bytes);
            //转为image格式
            Image image = Image.FromStream(ms);
            //转为Bitmap格式
            Bitmap bitmap = new Bitmap(image);
            // Copying into a new Bitmap first lets the image and the stream be disposed, since an
            // image made by FromStream needs its stream kept open.
            image.Dispose();
            ms.Dispose();

            return bitmap;
        }
        /// <summary>
        /// 将Data中Base64格式数据存储为磁盘文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool Save2File(string fileName)
        {
            // Returns false without writing when there is no image text.
            if (string.IsNullOrEmpty(data))
            {
                return false;
            }
            Bitmap b = Base64ToImage(data);
            // Only .jpg, .png and .bmp, in any case, cause a write; the result is whether a file
            // exists at the path afterwards.
            string ext = Path.GetExtension(fileName).ToLower();
            if (ext == ".jpg")
            {
                b.Save(fileName, ImageFormat.Jpeg);
            }
            if (ext == ".png")
            {
                b.Save(fileName, ImageFormat.Png);
            }
            if (ext == ".bmp")
            {
                b.Save(fileName, ImageFormat.Bmp);
            }
            b.Dispose();


            return System.IO.File.Exists(fileName);
        }
        public static string ImageToBase64(string fileFullName)
        {
            try
            {
                // The file is always re-encoded as JPEG, whatever its own format.
                MemoryStream ms = new MemoryStream();
                using (Bitmap bmp = new Bitmap(fileFullName))
                    bmp.Save(ms, ImageFormat.Jpeg);
                byte[] arr = new byte[ms.Length];
                // Save leaves the stream at its end, so it is rewound before reading.
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                return "data:image/jpg;base64," + Convert.ToBase64String(arr);
            }
            catch (Exception)
            {
                // Any failure, such as an unreadable file, gives null rather than an exception.
                return null;
            }
        }


    }
}
