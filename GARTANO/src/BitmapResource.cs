using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;

namespace GARTANO
{
    class BitmapResource
    {

        #region internal implementation

        // definition of bitmap file header
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		// (pack 1 means that all PUBLIC members are alligned on 1 byte; were using only word and dword, remember)
            private struct BITMAPFILEHEADER
            { 
                public System.UInt16 bfType; // will always be 'BM'
                public System.UInt32 bfSize;         // will be ignored  (can be 0)
                public System.UInt16 bfReserved1; // 0
                public System.UInt16 bfReserved2; // 0
                public System.UInt32 bfOffset;
            }
        private BITMAPFILEHEADER m_bmpHeader;
        private byte[] m_buffer;
        private uint m_resourceID;

        #endregion

        // properties
        
            public uint ResourceID
            {
                get{return m_resourceID;}
            }


            // construction
            public BitmapResource(string file, uint resourceID)
            {
                
                // first of all, test the parameters!
                if(!System.IO.File.Exists(file))
                    throw new System.ArgumentException("File does not exist: " + file);
                

                // initiate properties
                m_resourceID = resourceID;
 

                // read stream data from file
                System.IO.FileStream fileStream     = new System.IO.FileStream(file, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
                long bufferSize                     = fileStream.Length;
                byte[] tempBuffer                   = new byte[bufferSize];
                int readResults = fileStream.Read(tempBuffer, 0, (int)bufferSize);
                if(readResults == 0)
                    throw new System.SystemException("Could not read the file.");

                // get the address of the array
                IntPtr bmpPtr = Marshal.UnsafeAddrOfPinnedArrayElement(tempBuffer, 0);
                

                // get BMP header // 14 bytes
                int ptrPos = 0; // this counts the bytes in the stream
                {
                    // we're going to skip the first 14 bytes from the stream

                        // first of all, read the header!

                        BITMAPFILEHEADER tempBitmapHeader;
                        // read BITMAPFILEHEADER structure
                        tempBitmapHeader.bfType = (UInt16)Marshal.ReadInt16(bmpPtr, ptrPos);
                        ptrPos += 2;
                        tempBitmapHeader.bfSize = (UInt32)Marshal.ReadInt32(bmpPtr, ptrPos);
                        ptrPos += 4;
                        tempBitmapHeader.bfReserved1 = (UInt16)Marshal.ReadInt16(bmpPtr, ptrPos);
                        ptrPos += 2;
                        tempBitmapHeader.bfReserved2 = (UInt16)Marshal.ReadInt16(bmpPtr, ptrPos);
                        ptrPos += 2;
                        tempBitmapHeader.bfOffset = (UInt32)Marshal.ReadInt32(bmpPtr, ptrPos);
                        ptrPos += 4;

                        // now ptrPos == 14
                        m_bmpHeader = tempBitmapHeader;
                }
                
                // now for the buffer, simply copy all remaining bytes
                m_buffer = new byte[bufferSize - ptrPos];
                System.Array.Copy(tempBuffer, ptrPos, m_buffer, 0L, bufferSize - ptrPos);
            }

            // main implementation; return the bitmap data without the file header
            public byte[] SerializeForResourceDLL()
            {
                return m_buffer;
            }
    }
}
