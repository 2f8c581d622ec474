// Stand-in for the outside PHPSerializationLibrary, which no package registry serves. It holds
// only what CommonFunction.Deserialize calls: Deserialize(string), reading PHP's serialize()
// format.
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace PHPSerializationLibrary
{
    public class PHPSerializer
    {
        private byte[] mData;
        private int mPos;

        /// <summary>
        /// Reads one serialized value: N (null), b (bool), i (int), d (double), s (string, its
        /// length in UTF-8 bytes) and a (array, returned as a Hashtable).
        /// </summary>
        public object Deserialize(string str)
        {
            mData = Encoding.UTF8.GetBytes(str);
            mPos = 0;
            return ReadValue();
        }

        private object ReadValue()
        {
            char type = (char)mData[mPos];
            if (type == 'N')
            {
                mPos += 2;
                return null;
            }
            mPos += 2;
            switch (type)
            {
                case 'b':
                    return ReadUntil(';') == "1";
                case 'i':
                    long value = long.Parse(ReadUntil(';'), CultureInfo.InvariantCulture);
                    return value >= int.MinValue && value <= int.MaxValue ? (object)(int)value : value;
                case 'd':
                    return double.Parse(ReadUntil(';'), CultureInfo.InvariantCulture);
                case 's':
                    int length = int.Parse(ReadUntil(':'), CultureInfo.InvariantCulture);
                    string text = Encoding.UTF8.GetString(mData, mPos + 1, length);
                    mPos += length + 3;
                    return text;
                case 'a':
                    int count = int.Parse(ReadUntil(':'), CultureInfo.InvariantCulture);
                    Hashtable table = new Hashtable();
                    mPos++;
                    for (int i = 0; i < count; i++)
                    {
                        object key = ReadValue();
                        table[key] = ReadValue();
                    }
                    mPos++;
                    return table;
            }
            throw new FormatException("Unknown PHP serialized type '" + type + "' at " + (mPos - 2));
        }

        private string ReadUntil(char end)
        {
            int start = mPos;
            while (mData[mPos] != end)
            {
                mPos++;
            }
            mPos++;
            return Encoding.ASCII.GetString(mData, start, mPos - 1 - start);
        }
    }
}
