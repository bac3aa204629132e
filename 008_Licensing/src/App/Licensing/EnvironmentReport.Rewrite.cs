namespace App.Licensing
{
    internal sealed partial class EnvironmentReport
    {
        internal sealed partial class LicenseData
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Rewrite(string path, bool binary)
            {
                string sixth = (string)this.SixthValue;
                string first = (string)this.FirstValue;
                string second = (string)this.SecondValue;
                string third = (string)this.ThirdValue;
                string fourth = (string)this.FourthValue;
                this.FifthValue = this.NormalizeValue(this.FifthValue);
                string fifth = (string)this.FifthValue;

                if (this.GetLength(this.SixthValue) > 0)
                {
                    this.SixthValue = this.EncodeValue(path, (string)this.SixthValue);
                }

                if (this.GetLength(this.FirstValue) > 0)
                {
                    this.FirstValue = this.EncodeValue(path, (string)this.FirstValue);
                }

                if (this.GetLength(this.SecondValue) > 0)
                {
                    this.SecondValue = this.EncodeValue(path, (string)this.SecondValue);
                }

                if (this.GetLength(this.ThirdValue) > 0)
                {
                    this.ThirdValue = this.EncodeValue(path, (string)this.ThirdValue);
                }

                if (this.GetLength(this.FifthValue) > 0)
                {
                    this.FifthValue = this.EncodeValue(path, (string)this.FifthValue);
                }

                if (this.GetLength(this.FourthValue) > 0)
                {
                    this.FourthValue = this.EncodeValue(path, (string)this.FourthValue);
                }

                if (binary)
                {
                    byte[] data = this.GetRawBytes();
                    System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                    this.WriteBytes(stream, data, 0, data.Length);
                    this.CloseStream(stream);
                }
                else
                {
                    this.SaveText(this.BuildReport(false, false), path);
                }

                this.SixthValue = sixth;
                this.FirstValue = first;
                this.FourthValue = fourth;
                this.FifthValue = fifth;
                this.SecondValue = second;
                this.ThirdValue = third;
            }
        }
    }
}
