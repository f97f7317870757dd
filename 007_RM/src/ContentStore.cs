// Stand-in for the encrypted content file (patient categories, statistic definitions): it is not decoded, so nothing is read and every call returns null or the default.

/// <summary>Reads the encrypted content file.</summary>
public static class ContentStore
{
    public static string GetKey()
    {
        return null;
    }

    public static string GetFileName()
    {
        return null;
    }

    public static string ReadText(string key, string fileName)
    {
        return null;
    }
}

/// <summary>Decrypts the text of the content file.</summary>
public static class ContentCipher
{
    public static string Decrypt(string text)
    {
        return null;
    }
}

/// <summary>Five values of a statistic definition, evaluated by the content file's rules.</summary>
public class Quintuple<T1, T2, T3, T4, T5>
{
    public Quintuple(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5)
    {
        Item1 = item1;
        Item2 = item2;
        Item3 = item3;
        Item4 = item4;
        Item5 = item5;
    }

    public T1 Item1 { get; private set; }

    public T2 Item2 { get; private set; }

    public T3 Item3 { get; private set; }

    public T4 Item4 { get; private set; }

    public T5 Item5 { get; private set; }

    public T execute<T>()
    {
        return default(T);
    }
}

/// <summary>The element and attribute names of the categories in the content file, hidden like the file; none is known.</summary>
public static class CategoryXml
{
    public static string NodeElement()
    {
        return null;
    }

    public static string IdElement()
    {
        return null;
    }

    public static string NameElement()
    {
        return null;
    }

    public static string ValueAttribute()
    {
        return null;
    }
}
