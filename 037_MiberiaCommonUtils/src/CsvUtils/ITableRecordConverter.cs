/*
 * Maps objects of T to and from string arrays, with optional header column names.
 */
namespace Miberia.Common.Utils.CsvUtils;

public interface ITableRecordConverter<T>
{
    bool UseHeader { get; set; }

    string[] ColumnNames { get; set; }

    string[] ObjectToStringArray(T obj);

    T StringArrayToObject(string[] value);
}
