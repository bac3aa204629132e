/*
 * Holds the software version as a six-character string constant.
 */
using System;

namespace AhpCtrl
{
    public class SoftBaseInfo
    {
        public const string Version = "000700";
    }
}
