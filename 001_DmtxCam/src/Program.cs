using System;

namespace DmtxCam
{
    class Program
    {
        static void Main(string[] args)
        {
            throw new NotImplementedException();
        }
    }
}
