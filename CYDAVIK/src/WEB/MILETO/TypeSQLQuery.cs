/*
 * Declares an enum that tells SQL queries apart from non-SQL queries.
 */
namespace CYDAVIK.WEB.MILETO
{
    public enum TypeSQLQuery
    {
        SQLQuery,
        NonSQLQuery
    }
}
