// Stand-in for the fingerprint reader library (namespace NITGEN.SDK.NBioBSP), written for this project: not
// the maker's library. Only what the program calls: the error code, opening and closing the reader, a capture
// and the captured finger as template text. The reader itself is a device: here it gives new finger data on
// each capture.
using System;
using System.Text;

namespace NITGEN.SDK.NBioBSP
{
    public class NBioAPI
    {
        public class Error
        {
            public const uint NO_ERROR = 0;
            public const uint LEITOR_FECHADO = 1;
        }

        private static readonly Random _leitor = new Random();
        private bool _aberto;

        public uint AbrirLeitor()
        {
            _aberto = true;
            return Error.NO_ERROR;
        }

        public uint FecharLeitor()
        {
            _aberto = false;
            return Error.NO_ERROR;
        }

        /// <summary>Captures one finger from the reader.</summary>
        public uint Capturar(out byte[] digital)
        {
            digital = null;
            if (!_aberto)
                return Error.LEITOR_FECHADO;
            digital = new byte[200];
            lock (_leitor)
                _leitor.NextBytes(digital);
            return Error.NO_ERROR;
        }

        /// <summary>The captured finger as template text (hexadecimal).</summary>
        public string TextoTemplate(byte[] digital)
        {
            StringBuilder texto = new StringBuilder();
            foreach (byte b in digital)
                texto.Append(b.ToString("x2"));
            return texto.ToString();
        }
    }
}
