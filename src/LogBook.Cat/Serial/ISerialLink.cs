namespace LogBook.Cat.Serial;

/// <summary>
/// Porta seriale per il protocollo via seriale della radio. Letture bloccanti.
/// </summary>
public interface ISerialLink : IDisposable
{
    /// <summary>Legge da 1 a <paramref name="count"/> byte disponibili nel buffer; 0 = chiusura pulita.</summary>
    int Read(byte[] buffer, int offset, int count);
    /// <summary>Scrive <paramref name="count"/> byte del buffer.</summary>
    void Write(byte[] buffer, int offset, int count);
    /// <summary>Scrive tutto il buffer.</summary>
    void Write(byte[] buffer) => Write(buffer, 0, buffer.Length);
    /// <summary>Scarta il buffer di ricezione del sistema operativo.</summary>
    void DiscardInput();
}

/// <summary>Factory che apre una porta.</summary>
public delegate ISerialLink SerialLinkFactory(string port, int baud);
