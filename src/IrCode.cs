namespace USB2550HidTest
{
    /// <summary>
    /// An IR protocol as the device numbers it; the code type combo boxes show its name.
    /// </summary>
    public class IrCode
    {
        public string Name;
        public int CodeType;

        public IrCode(string name, int codeType)
        {
            Name = name;
            CodeType = codeType;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
