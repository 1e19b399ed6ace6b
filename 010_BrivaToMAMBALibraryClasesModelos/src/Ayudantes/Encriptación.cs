using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes
{
	/// <summary>
	/// Esta clase ofrece capacidades de cifrado y descifrado de cadenas.
	/// </summary>
	public static class Encriptación
	{
		/// <summary>
		/// Salt and IV both take this 32-byte size; the payload layout and the offsets in
		/// DesencriptarCadena depend on it.
		/// </summary>
		private static Byte[] GenerarBytesAleatorios()
		{
			Byte[] bytes = new Byte[32];
			using (RNGCryptoServiceProvider rngCsp = new RNGCryptoServiceProvider())
				rngCsp.GetBytes(bytes);
			return bytes;
		}

		/// <summary>
		/// Cifra una cadena usando una contraseña y encriptación Rijndael.
		/// </summary>
		/// <param name="cadenaOriginal">La cadena original que se quiere cifrar.</param>
		/// <param name="contraseña">La contraseña que se usará para cifrar los datos.</param>
		/// <returns>Una cadena con los datos cifrados.</returns>
		public static String EncriptarCadena(String cadenaOriginal, String contraseña)
		{
			const int KeySize = 256;
			const int DerivationIterations = 1000;

			Byte[] cadenaOriginalConvertida;

			// A new salt and IV on every call, so the same text and password give a different
			// result each time.
			Byte[] cifradoSallar = GenerarBytesAleatorios();
			Byte[] VI = GenerarBytesAleatorios();

			// UTF-16 bytes; DesencriptarCadena must decode with the same encoding.
			cadenaOriginalConvertida = Encoding.Unicode.GetBytes(cadenaOriginal);

			using (Rfc2898DeriveBytes derivadorBytes = new Rfc2898DeriveBytes(contraseña, cifradoSallar, DerivationIterations))
			{
				Byte[] claveVendida = derivadorBytes.GetBytes(KeySize / 8);

				// Rijndael with a 256-bit block (BouncyCastle's engine: .NET only has AES, whose block is
				// 128 bits), CBC mode and PKCS7 padding. A 256-bit block needs a 32-byte IV, which is
				// what VI holds. Decryption must set the same block size.
				PaddedBufferedBlockCipher cifrador = new PaddedBufferedBlockCipher(new CbcBlockCipher(new RijndaelEngine(KeySize)), new Pkcs7Padding());
				cifrador.Init(true, new ParametersWithIV(new KeyParameter(claveVendida), VI));

				// DoFinal also writes the final PKCS7-padded block.
				Byte[] cifrado = cifrador.DoFinal(cadenaOriginalConvertida);

				// Payload layout is 32 bytes of salt, then 32 bytes of IV, then the
				// ciphertext. A 10-char text is 20 bytes, padded to 32, giving 96
				// bytes in total.
				Byte[] byteCadenaCifrada = cifradoSallar.Concat(VI).ToArray().Concat(cifrado).ToArray();

				return Convert.ToBase64String(byteCadenaCifrada);
			}
		}

		/// <summary>
		/// Descifra una cadena cifrada usando una contraseña y encriptación Rijndael.
		/// </summary>
		/// <param name="cadenaCifrada">La cadena original cifrada usando un método de cifrado de este sistema.</param>
		/// <param name="contraseña">La contraseña que se usará para descifrar los datos.</param>
		/// <returns>Una cadena con los datos originales resultantes del descifrado.</returns>
		public static String DesencriptarCadena(String cadenaCifrada, String contraseña)
		{
			const int KeySize = 256;
			const int DerivationIterations = 1000;

			// Throws FormatException if the input is not valid Base64.
			Byte[] datosCifrados = Convert.FromBase64String(cadenaCifrada);

			// Tomamos la 'salt'.
			Byte[] cifradoSallar = datosCifrados.Take(KeySize / 8).ToArray();

			// Tomamos el VI.
			Byte[] VI = datosCifrados.Skip(KeySize / 8).Take(KeySize / 8).ToArray();

			// Tomamos los datos cifrados reales.
			Byte[] cadenaCifradaCálculos = datosCifrados.Skip((KeySize / 8) * 2).Take(datosCifrados.Length - ((KeySize / 8) * 2)).ToArray();

			using (Rfc2898DeriveBytes derivadorBytes = new Rfc2898DeriveBytes(contraseña, cifradoSallar, DerivationIterations))
			{
				// The same password, salt and iteration count reproduce the encryption key.
				Byte[] datosDecifradosVendidos = derivadorBytes.GetBytes(KeySize / 8);

				PaddedBufferedBlockCipher cifrador = new PaddedBufferedBlockCipher(new CbcBlockCipher(new RijndaelEngine(KeySize)), new Pkcs7Padding());
				cifrador.Init(false, new ParametersWithIV(new KeyParameter(datosDecifradosVendidos), VI));

				// The plaintext is never longer than the ciphertext, so this buffer is
				// large enough.
				Byte[] bytesCadenaDecifrada = new Byte[cadenaCifradaCálculos.Length];

				Int32 totalIndicesBytesCadenaDecifrada = cifrador.DoFinal(cadenaCifradaCálculos, 0, cadenaCifradaCálculos.Length, bytesCadenaDecifrada, 0);

				// Only the count written is decoded, which excludes the padding bytes.
				return Encoding.Unicode.GetString(bytesCadenaDecifrada, 0, totalIndicesBytesCadenaDecifrada);
			}
		}
	}
}
