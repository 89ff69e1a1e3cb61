 /*
  * Collects database helpers for SQL Server and OLE DB access: the DATETIME range bounds used as
  * null sentinels elsewhere, text appenders that grow a SELECT statement with WHERE, AND or OR
  * conditions, and builders for parameterised DELETE statements on one-, two- or three-column
  * keys. The DELETE builders write key conditions against parameters named after the target key
  * columns. When matching arrays of referencing tables and columns are supplied, they add one NOT
  * EXISTS subquery per referencing table so that a row still referenced is left in place. The
  * remaining methods map a connection to EgDbKind and recognise unique-key failures in
  * SqlException and OleDbException.
  */
 #region using

using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.OleDb;
using ZENRIVAN.General.ComFramework.Utils;

#endregion

namespace ZENRIVAN.General.ComFramework.Databases {
  /// <summary>
  /// データベースに関するユーティリティのクラスです。
  /// SQL文の動的生成を補助する機能などを提供します。
  /// </summary>
	public static class CgDbUtil {

    #region private static fields

    /// <summary>
    /// 最小の日付時刻値
    /// </summary>
    private static readonly DateTime _minDateTime = new DateTime(1753, 1, 1, 0, 0, 0);

    /// <summary>
    /// 最大の日付時刻値
    /// </summary>
    private static readonly DateTime _maxDateTime = new DateTime(9998, 12, 31, 0, 0, 0);

    #endregion

    #region public static properties

    /// <summary>
    /// MS-SQLにおいてDATETIME型が格納可能な最小の日付時刻値をデータベースで使用可能な値として、
    /// 読み取り専用プロパティで公開しています。
    /// </summary>
    public static DateTime MinDateTime {
      // Shared with CgDataReaderUtil, which returns it for NULL dates, and with CgParameterUtil,
      // which turns it back into DBNull.
      get { return _minDateTime; }
    }

    /// <summary>
    /// MS-SQLにおいてDATETIME型が格納可能な最大の日付時刻値をデータベースで使用可能な値として、
    /// 読み取り専用プロパティで公開しています。
    /// </summary>
    public static DateTime MaxDateTime {
      get { return _maxDateTime; }
    }

    /// <summary>
    /// MS-SQLにおいてDATETIME型が格納可能な最小の日付値をデータベースで使用可能な値として、
    /// 読み取り専用プロパティで公開しています。
    /// </summary>
    public static DateTime MinDate {
      // Both fields are built with a zero time of day, so MinDate equals MinDateTime and MaxDate
      // equals MaxDateTime; Date changes nothing here.
      get { return _minDateTime.Date; }
    }

    /// <summary>
    /// MS-SQLにおいてDATETIME型が格納可能な最大の日付値をデータベースで使用可能な値として、
    /// 読み取り専用プロパティで公開しています。
    /// </summary>
    public static DateTime MaxDate {
      get { return _maxDateTime.Date; }
    }

    #endregion

    #region public static methods

    /// <summary>
    /// 動的に生成するSELECT文の検索条件がWHERE句に指定されているかにより、
    /// 検索条件の付加方法をWHERE句かAND句に振り分けます。
    /// </summary>
    /// <param name="sql">動的に生成するSELECT文</param>
    /// <param name="criteria">検索条件</param>
    /// <returns>検索条件が付加されたSELECT文</returns>
    public static string AddCriteria(string sql, string criteria) {
      // Indent 0 puts the keyword at the start of its line and the WHERE condition four spaces in.
      return CgDbUtil.AddCriteria(0, sql, criteria);
    }

    /// <summary>
    /// 動的に生成するSELECT文の検索条件がWHERE句に指定されているかにより、
    /// 検索条件の付加方法をWHERE句かAND句に振り分けます。
    /// </summary>
    /// <param name="indent">検索条件を付加する行の先頭から何字分を挿入するか</param>
    /// <param name="sql">動的に生成するSELECT文</param>
    /// <param name="criteria">検索条件</param>
    /// <returns>検索条件が付加されたSELECT文</returns>
    public static string AddCriteria(int indent, string sql, string criteria) {
      // The branch depends only on whether the exact uppercase text WHERE occurs somewhere in sql.
      // Its position is not checked, and a lowercase where is not found.
      int intIndex = sql.IndexOf("WHERE");

      // Worked example with indent 2, starting from SELECT * FROM t. Adding a = 1 appends a line
      // with two spaces and WHERE, then a line with six spaces and (a = 1). Adding b = 2
      // afterwards finds WHERE and appends a line with two spaces and AND, then another with two
      // spaces and (b = 2).
      if (intIndex < 0) {
        sql = CgDbUtil.AddWhereCriteria(indent, sql, criteria);

      } else {
        sql = CgDbUtil.AddAndCriteria(indent, sql, criteria);
      }

      return sql;
    }

    /// <summary>
    /// 動的に生成するSELECT文にWHERE句を付加します。
    /// </summary>
    /// <param name="indent">検索条件を付加する行の先頭から何字分を挿入するか</param>
    /// <param name="sql">動的に生成するSELECT文</param>
    /// <param name="criteria">検索条件</param>
    /// <returns>検索条件が付加されたSELECT文</returns>
    public static string AddWhereCriteria(int indent, string sql, string criteria) {
      sql = sql + "\r\n" + (new string(' ', indent)) + "WHERE";
      // The condition is wrapped in parentheses and indented four more than the keyword. Lines are
      // joined with a CR LF pair rather than Environment.NewLine.
      sql = sql + "\r\n" + (new string(' ', indent + 4)) + "(" + criteria + ")";

      return sql;
    }

    /// <summary>
    /// 動的に生成するSELECT文にAND句を付加します。
    /// </summary>
    /// <param name="indent">検索条件を付加する行の先頭から何字分を挿入するか</param>
    /// <param name="sql">動的に生成するSELECT文</param>
    /// <param name="criteria">検索条件</param>
    /// <returns>検索条件が追加されたSELECT文</returns>
    public static string AddAndCriteria(int indent, string sql, string criteria) {
      sql = sql + "\r\n" + (new string(' ', indent)) + "AND";
      // Unlike the WHERE form, the condition sits at the same indent as the keyword. Earlier
      // conditions are not re-wrapped, so the new one simply joins the chain.
      sql = sql + "\r\n" + (new string(' ', indent)) + "(" + criteria + ")";

      return sql;
    }

    /// <summary>
    /// 動的に生成するSELECT文にOR句を付加します。
    /// </summary>
    /// <param name="indent">検索条件を付加する行の先頭から何字分を挿入するか</param>
    /// <param name="sql">動的に生成するSELECT文</param>
    /// <param name="criteria">検索条件</param>
    /// <returns>検索条件が追加されたSELECT文</returns>
    public static string AddOrCriteria(int indent, string sql, string criteria) {
      // AddCriteria never picks this method, so the caller must already have started a WHERE
      // clause. Because the earlier conditions are not wrapped together, SQL evaluates any
      // preceding AND conditions before this OR.
      sql = sql + "\r\n" + (new string(' ', indent)) + "OR";
      sql = sql + "\r\n" + (new string(' ', indent)) + "(" + criteria + ")";

      return sql;
    }

    /// <summary>
    /// 指定したテーブルのデータを、キー列だけを検索条件に使用してSQL文を生成します。
    /// </summary>
    /// <param name="targetTable">削除対象のテーブル</param>
    /// <param name="targetColumn">削除対象のキー列</param>
    /// <returns>SQL文</returns>
    /// <remarks>
    /// 一般にストアドプロシージャは条件のパターンにより、ストアドプロシージャを３つ程度必要になります。
    /// （１）削除対象のレコードが参照対象のレコードから参照されているか検索するストアドプロシージャ
    /// （２）キー列を条件に削除を行うストアドプロシージャ
    /// （３）キー列の条件+排他処理のための条件指定により削除を行うストアドプロシージャ
    /// ここで生成するSQL文は、削除対象のテーブルがどのテーブルからも参照されていないレコードに限定し
    /// さらに、（３）のパターンで削除を行う際のSQL文です。
    /// 本メソッドの第3引数を省略し、参照元が１つの場合は入力チェック処理の負荷の軽減がある、するのどちらが早いか、
    /// 時期を変えて測定を行い、入力チェック処理の負荷が高くなったと判断した時に第3引数を指定（それまでは省略）し
    /// カスタマイズを実施する戦術を推奨します。
    /// </remarks>
    public static string CreateDeleteSQL(
      string targetTable,
      string targetColumn) {

      // Null arrays make the builder skip the NOT EXISTS section, leaving only the key condition.
      return CgDbUtil.CreateDeleteSQL(
        targetTable, targetColumn, null, null);
    }

    /// <summary>
    /// 指定したテーブルのデータを、キー列だけを検索条件に使用してSQL文を生成します。
    /// </summary>
    /// <param name="targetTable">削除対象のテーブル</param>
    /// <param name="targetColumn">削除対象のキー列</param>
    /// <param name="tables">削除対称のテーブルを参照しているテーブル（第3引数〜第5引数は同じ位置にある配列の数が一致していなければならない）</param>
    /// <param name="columns">削除対称のテーブルを参照しているテーブルのキー列（第3引数〜第5引数は同じ位置にある配列の数が一致していなければならない）</param>
    /// <returns>SQL文</returns>
    /// <remarks>
    /// 参照元が複数あり、入力チェック処理の負荷が高くなったと判断した時に第3引数〜第5引数を指定しカスタマイズを実施する戦術を推奨します。
    /// 以下、ビジネスロジックのサンプル（１参照していて、カスタマイズを実施する場合）です。
    /// string[] tables = null;
    /// string[] columns = null;
    /// if (対象テーブルから参照されているからは、他テーブルが参照されている場合のみ) {
    ///   tables = new string[]{ "other_table" };
    ///   columns = new string[]{ "other_table_column_id" };
    /// }
    /// string sql = CgDbUtil.CreateDeleteSQL("会社", "会社ID", tables, columns);
    /// </remarks>
    public static string CreateDeleteSQL(
        string targetTable,
        string targetColumn,
        string[] tables,
        string[] columns) {

      // For table T and column Id the lines are DELETE, FROM, four spaces and T, WHERE, then four
      // spaces and (T.[Id] = @Id), each ended by AppendLine's newline. The caller must supply a
      // parameter named @Id.
      StringBuilder builder = new StringBuilder();

      builder.AppendLine("DELETE");
      builder.AppendLine("FROM");
      builder.AppendLine("    " + targetTable);
      builder.AppendLine("WHERE");
      // The column is bracketed but the table name is inserted as given, so a table name that
      // needs quoting has to arrive already quoted.
      builder.AppendLine("    (" + targetTable + ".[" + targetColumn + "] = @" + targetColumn + ")");

      // The subqueries are added only when both arrays are non-null and equally long. Otherwise,
      // and for empty arrays, the statement keeps just the key condition without any error.
      if (!CgInstanceUtil.IsNull(tables)
      && !CgInstanceUtil.IsNull(columns)
      && tables.Length == columns.Length) {

        // Each referencing table adds AND NOT EXISTS around a join of the target and tables[i] on
        // the key, filtered by the same parameter. The DELETE therefore matches only when no row
        // of tables[i] holds that key. For tables {R} and columns {TId}, the subquery selects
        // R.[TId] from T INNER JOIN R ON T.[Id] = R.[TId] where R.[TId] = @Id.
        for (int i = 0; i < tables.Length; i++) {

          builder.AppendLine("    AND");
          builder.AppendLine("    (NOT EXISTS");
          builder.AppendLine("        (");
          builder.AppendLine("            SELECT");
          builder.AppendLine("                " + tables[i] + ".[" + columns[i] + "]");
          builder.AppendLine("            FROM");
          builder.AppendLine("                " + targetTable + " INNER JOIN " + tables[i] + " ON");
          builder.AppendLine("                " + targetTable + ".[" + targetColumn + "] = " + tables[i] + ".[" + columns[i] + "]");

          builder.AppendLine("            WHERE");
          builder.AppendLine("                (" + tables[i] + ".[" + columns[i] + "] = @" + targetColumn + ")");
          builder.AppendLine("        )");
          builder.AppendLine("    )");
        }
      }

      return builder.ToString();
    }

    /// <summary>
    /// 指定したテーブルのデータを、キー列（複合キーの２カラム関係バージョン）だけを検索条件に使用してSQL文を生成します。
    /// </summary>
    /// <param name="targetTable">削除対象のテーブル</param>
    /// <param name="targetColumn1">削除対象のキー列（第１カラム）</param>
    /// <param name="targetColumn2">削除対象のキー列（第２カラム）</param>
    /// <returns>SQL文</returns>
    /// <remarks>
    /// 一般にストアドプロシージャは条件のパターンにより、ストアドプロシージャを３つ程度必要になります。
    /// （１）削除対象のレコードが参照対象のレコードから参照されているか検索するストアドプロシージャ
    /// （２）キー列を条件に削除を行うストアドプロシージャ
    /// （３）キー列の条件+排他処理のための条件指定により削除を行うストアドプロシージャ
    /// ここで生成するSQL文は、削除対象のテーブルがどのテーブルからも参照されていないレコードに限定し
    /// さらに、（３）のパターンで削除を行う際のSQL文です。
    /// 本メソッドの第3引数を省略し、参照元が１つの場合は入力チェック処理の負荷の軽減がある、するのどちらが早いか、
    /// 時期を変えて測定を行い、入力チェック処理の負荷が高くなったと判断した時に第3引数を指定（それまでは省略）し
    /// カスタマイズを実施する戦術を推奨します。
    /// </remarks>
    public static string CreateDeleteSQL2(
        string targetTable,
        string targetColumn1,
        string targetColumn2) {
      // Passes null for all three arrays, so only the two key conditions are written.
      return CgDbUtil.CreateDeleteSQL2(
        targetTable, targetColumn1, targetColumn2, null, null, null);
    }
    /// <summary>
    /// 指定したテーブルのデータを、キー列（複合キーの２カラム関係バージョン）だけを検索条件に使用してSQL文を生成します。
    /// </summary>
    /// <param name="targetTable">削除対象のテーブル</param>
    /// <param name="targetColumn1">削除対象のキー列（第１カラム）</param>
    /// <param name="targetColumn2">削除対象のキー列（第２カラム）</param>
    /// <param name="tables">削除対称のテーブルを参照しているテーブル（第4引数〜第6引数は同じ位置にある配列の数が一致していなければならない）</param>
    /// <param name="columns1">削除対称のテーブルを参照しているテーブルのキー列（第１カラム）（第4引数〜第6引数は同じ位置にある配列の数が一致していなければならない）</param>
    /// <param name="columns2">削除対称のテーブルを参照しているテーブルのキー列（第２カラム）（第4引数〜第6引数は同じ位置にある配列の数が一致していなければならない）</param>
    /// <returns>SQL文</returns>
    /// <remarks>
    /// 参照元が複数あり、入力チェック処理の負荷が高くなったと判断した時に第4引数〜第6引数を指定しカスタマイズを実施する戦術を推奨します。
    /// 以下、ビジネスロジックのサンプル（１参照していて、カスタマイズを実施する場合）です。
    /// string[] tables = null;
    /// string[] columns1 = null;
    /// string[] columns2 = null;
    /// if (対象テーブルから参照されているからは、他テーブルが参照されている場合のみ) {
    ///   tables = new string[]{ "other_table" };
    ///   columns1 = new string[]{ "other_table_column_id1" };
    ///   columns2 = new string[]{ "other_table_column_id1" };
    /// }
    /// string sql = CgDbUtil.CreateDeleteSQL2(
    ///   "保険薬の区分１", "医薬品区分１", "医薬品区分２", tables, columns1, columns2);
    /// </remarks>
    public static string CreateDeleteSQL2(
        string targetTable,
        string targetColumn1,
        string targetColumn2,
        string[] tables,
        string[] columns1,
        string[] columns2) {

      StringBuilder builder = new StringBuilder();

      builder.AppendLine("DELETE");
      builder.AppendLine("FROM");
      builder.AppendLine("    " + targetTable);
      builder.AppendLine("WHERE");
      // Both key conditions are required together. The parameters are named after targetColumn1
      // and targetColumn2, so the caller supplies two parameters with those names.
      builder.AppendLine("    (" + targetTable + ".[" + targetColumn1 + "] = @" + targetColumn1 + ")");
      builder.AppendLine("    AND");
      builder.AppendLine("    (" + targetTable + ".[" + targetColumn2 + "] = @" + targetColumn2 + ")");

      // All three arrays must be non-null and have the length of tables; any mismatch drops every
      // subquery, not just the short entries.
      if (!CgInstanceUtil.IsNull(tables)
      && !CgInstanceUtil.IsNull(columns1)
      && !CgInstanceUtil.IsNull(columns2)
      && tables.Length == columns1.Length
      && tables.Length == columns2.Length) {

        for (int i = 0; i < tables.Length; i++) {

          builder.AppendLine("    AND");
          builder.AppendLine("    (NOT EXISTS");
          builder.AppendLine("        (");
          builder.AppendLine("            SELECT");
          builder.AppendLine("                " + tables[i] + ".[" + columns1[i] + "]");
          builder.AppendLine("            FROM");
          builder.AppendLine("                " + targetTable + " INNER JOIN " + tables[i] + " ON");
          // The join pairs targetColumn1 with columns1[i] and targetColumn2 with columns2[i], so
          // the arrays must list the referencing columns in the same order as the key.
          builder.AppendLine("                " + targetTable + ".[" + targetColumn1 + "] = " + tables[i] + ".[" + columns1[i] + "]");
          builder.AppendLine("                AND");
          builder.AppendLine("                " + targetTable + ".[" + targetColumn2 + "] = " + tables[i] + ".[" + columns2[i] + "]");

          builder.AppendLine("            WHERE");
          // The filter reuses the target-column parameter names even though it tests the
          // referencing table's columns.
          builder.AppendLine("                (" + tables[i] + ".[" + columns1[i] + "] = @" + targetColumn1 + ")");
          builder.AppendLine("                AND");
          builder.AppendLine("                (" + tables[i] + ".[" + columns2[i] + "] = @" + targetColumn2 + ")");
          builder.AppendLine("        )");
          builder.AppendLine("    )");
        }
      }

      return builder.ToString();
    }

    /// <summary>
    /// 指定したテーブルのデータを、キー列（複合キーの３カラム関係バージョン）だけを検索条件に使用してSQL文を生成します。
    /// </summary>
    /// <param name="targetTable">削除対象のテーブル</param>
    /// <param name="targetColumn1">削除対象のキー列（第１カラム）</param>
    /// <param name="targetColumn2">削除対象のキー列（第２カラム）</param>
    /// <param name="targetColumn3">削除対象のキー列（第３カラム）</param>
    /// <returns>SQL文</returns>
    /// <remarks>
    /// 一般にストアドプロシージャは条件のパターンにより、ストアドプロシージャを３つ程度必要になります。
    /// （１）削除対象のレコードが参照対象のレコードから参照されているか検索するストアドプロシージャ
    /// （２）キー列を条件に削除を行うストアドプロシージャ
    /// （３）キー列の条件+排他処理のための条件指定により削除を行うストアドプロシージャ
    /// ここで生成するSQL文は、削除対象のテーブルがどのテーブルからも参照されていないレコードに限定し
    /// さらに、（３）のパターンで削除を行う際のSQL文です。
    /// 本メソッドの第3引数を省略し、参照元が１つの場合は入力チェック処理の負荷の軽減がある、するのどちらが早いか、
    /// 時期を変えて測定を行い、入力チェック処理の負荷が高くなったと判断した時に第3引数を指定（それまでは省略）し
    /// カスタマイズを実施する戦術を推奨します。
    /// </remarks>
    public static string CreateDeleteSQL3(
        string targetTable,
        string targetColumn1,
        string targetColumn2,
        string targetColumn3) {
      // Passes null for all four arrays, so only the three key conditions are written.
      return CgDbUtil.CreateDeleteSQL3(
        targetTable, targetColumn1, targetColumn2, targetColumn3, null, null, null, null);
    }

    /// <summary>
    /// 指定したテーブルのデータを、キー列（複合キーの３カラム関係バージョン）だけを検索条件に使用してSQL文を生成します。
    /// </summary>
    /// <param name="targetTable">削除対象のテーブル</param>
    /// <param name="targetColumn1">削除対象のキー列（第１カラム）</param>
    /// <param name="targetColumn2">削除対象のキー列（第２カラム）</param>
    /// <param name="targetColumn3">削除対象のキー列（第３カラム）</param>
    /// <param name="tables">削除対称のテーブルを参照しているテーブル（第5引数〜第8引数は同じ位置にある配列の数が一致していなければならない）</param>
    /// <param name="columns1">削除対称のテーブルを参照しているテーブルのキー列（第１カラム）（第5引数〜第8引数は同じ位置にある配列の数が一致していなければならない）</param>
    /// <param name="columns2">削除対称のテーブルを参照しているテーブルのキー列（第２カラム）（第5引数〜第8引数は同じ位置にある配列の数が一致していなければならない）</param>
    /// <param name="columns3">削除対称のテーブルを参照しているテーブルのキー列（第３カラム）（第5引数〜第8引数は同じ位置にある配列の数が一致していなければならない）</param>
    /// <returns>SQL文</returns>
    /// <remarks>
    /// 参照元が複数あり、入力チェック処理の負荷が高くなったと判断した時に第5引数〜第8引数を指定しカスタマイズを実施する戦術を推奨します。
    /// 以下、ビジネスロジックのサンプル（１参照していて、カスタマイズを実施する場合）です。
    /// string[] tables = null;
    /// string[] columns1 = null;
    /// string[] columns2 = null;
    /// string[] columns3 = null;
    /// if (対象テーブルから参照されているからは、他テーブルが参照されている場合のみ) {
    ///   tables = new string[]{ "other_table" };
    ///   columns1 = new string[]{ "other_table_column_id1" };
    ///   columns2 = new string[]{ "other_table_column_id1" };
    ///   columns3 = new string[]{ "other_table_column_id1" };
    /// }
    /// string sql = CgDbUtil.CreateDeleteSQL3(
    ///   "保険薬の区分１", "医薬品区分１", "医薬品区分２", "医薬品区分２", tables, columns1, columns2, columns3);
    /// </remarks>
    public static string CreateDeleteSQL3(
        string targetTable,
        string targetColumn1,
        string targetColumn2,
        string targetColumn3,
        string[] tables,
        string[] columns1,
        string[] columns2,
        string[] columns3) {

      StringBuilder builder = new StringBuilder();

      builder.AppendLine("DELETE");
      builder.AppendLine("FROM");
      builder.AppendLine("    " + targetTable);
      builder.AppendLine("WHERE");
      builder.AppendLine("    (" + targetTable + ".[" + targetColumn1 + "] = @" + targetColumn1 + ")");
      builder.AppendLine("    AND");
      builder.AppendLine("    (" + targetTable + ".[" + targetColumn2 + "] = @" + targetColumn2 + ")");
      builder.AppendLine("    AND");
      builder.AppendLine("    (" + targetTable + ".[" + targetColumn3 + "] = @" + targetColumn3 + ")");

      // Same rule as the two-column builder, extended to columns3: all four arrays must be
      // non-null and of equal length, or no subqueries are written at all.
      if (!CgInstanceUtil.IsNull(tables)
      && !CgInstanceUtil.IsNull(columns1)
      && !CgInstanceUtil.IsNull(columns2)
      && !CgInstanceUtil.IsNull(columns3)
      && tables.Length == columns1.Length
      && tables.Length == columns2.Length
      && tables.Length == columns3.Length) {

        for (int i = 0; i < tables.Length; i++) {

          builder.AppendLine("    AND");
          builder.AppendLine("    (NOT EXISTS");
          builder.AppendLine("        (");
          builder.AppendLine("            SELECT");
          builder.AppendLine("                " + tables[i] + ".[" + columns1[i] + "]");
          builder.AppendLine("            FROM");
          builder.AppendLine("                " + targetTable + " INNER JOIN " + tables[i] + " ON");
          // Three join pairs in key order, each pairing targetColumnN with columnsN[i].
          builder.AppendLine("                " + targetTable + ".[" + targetColumn1 + "] = " + tables[i] + ".[" + columns1[i] + "]");
          builder.AppendLine("                AND");
          builder.AppendLine("                " + targetTable + ".[" + targetColumn2 + "] = " + tables[i] + ".[" + columns2[i] + "]");
          builder.AppendLine("                AND");
          builder.AppendLine("                " + targetTable + ".[" + targetColumn3 + "] = " + tables[i] + ".[" + columns3[i] + "]");

          builder.AppendLine("            WHERE");
          builder.AppendLine("                (" + tables[i] + ".[" + columns1[i] + "] = @" + targetColumn1 + ")");
          builder.AppendLine("                AND");
          builder.AppendLine("                (" + tables[i] + ".[" + columns2[i] + "] = @" + targetColumn2 + ")");
          builder.AppendLine("                AND");
          builder.AppendLine("                (" + tables[i] + ".[" + columns3[i] + "] = @" + targetColumn3 + ")");
          builder.AppendLine("        )");
          builder.AppendLine("    )");
        }
      }

      return builder.ToString();
    }

    /// <summary>
    /// IDbConnectionのインスタンスからIgDbProviderのDbTypeを取得します。
    /// </summary>
    /// <param name="connection">IDbConnectionのインスタンス</param>
    /// <returns>変換されたDbKind</returns>
    public static EgDbKind GetDbKind(IDbConnection connection) {
      EgDbKind result = EgDbKind.SqlServer;
      // The type tests run in order. A connection of any other class, or null, fails both tests
      // and ends in the else branch.
      if (connection is SqlConnection) {
        result = EgDbKind.SqlServer;

      } else if (connection is OleDbConnection) {
        result = EgDbKind.OleDb;

      } else {
        string strClassName = "CgDbFactoryUtil";
        string strMethodName = "GetDbType";

        // CgDebugUtil.ThrowUnsupported returns the exception and the throw here raises it, so the
        // method never returns a kind for an unsupported connection.
        throw CgDebugUtil.ThrowUnsupported(strClassName, strMethodName);
      }
      return result;
    }

    /// <summary>
    /// データを格納しようとして一意制約違反が発生したか判定します。
    /// </summary>
    /// <param name="exception">判定対象の例外のインスタンス</param>
    /// <returns>true:一意制約違反が発生した  false:一意制約違反が発生しなかった</returns>
    public static bool IsDuplicationException(Exception exception) {
      // Only the first entry of the Errors collection is examined. A SqlException whose first
      // error has number 2627 counts as a duplication even if later entries differ.
      if (exception is SqlException) {

        SqlException sqlException = exception as SqlException;

        if (sqlException.Errors.Count > 0) {
          return (sqlException.Errors[0].Number == 2627);
        }

      } else if (exception is OleDbException) {

        OleDbException oleDbException = exception as OleDbException;
        if (oleDbException.Errors.Count > 0) {

          // The OLE DB path compares the SQLState text of the first error with 3022 through
          // CgStringUtil.IsEquals, instead of a numeric error code.
          string errorNumber = oleDbException.Errors[0].SQLState;
          return CgStringUtil.IsEquals(errorNumber, "3022", false);
        }
      }
      // Any other exception type, a null argument, or an empty Errors collection ends here with
      // false.
      return false;
    }

    #endregion
  }
}
