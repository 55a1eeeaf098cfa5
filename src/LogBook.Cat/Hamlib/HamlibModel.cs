namespace LogBook.Cat.Hamlib;

/// <summary>Una voce del catalogo dei modelli Hamlib (numero, costruttore, nome).</summary>
public sealed record HamlibModel(int Id, string Manufacturer, string Name)
{
    /// <summary>Riga per l'elenco a tendina.</summary>
    public string Display => $"{Manufacturer} {Name} ({Id})";
}
