// Part of the SQL Server stand-in: turns the T-SQL that SQL Server would run (EF6's SQL Server SQL
// generation and the program's own statements) into PostgreSQL just before it runs.
// Tables and columns live in schema dbo in lower case, so bracketed and double-quoted names are
// lowered (PostgreSQL lowers bare names itself). Add more mappings here as screens need them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SqlServer.StandIn
{
    public static class TSqlRewriter
    {
        enum K { Space, Str, Ident, Word, Param, Num, Op, Raw }

        sealed class Tok
        {
            public K Kind;
            public string Text;   // as written (Str: without the N prefix; Ident: the bare name)
            public Tok(K kind, string text) { Kind = kind; Text = text; }
            public bool Is(string word) => Kind == K.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
            public bool IsOp(string op) => Kind == K.Op && Text == op;
        }

        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            var t = Tokenize(sql);
            IdentityReadBack(t);
            Top(t);
            Mappings(t);
            return Emit(t);
        }

        // ---- tokens ----

        static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(s[i])) i++;
                    list.Add(new Tok(K.Space, s.Substring(start, i - start)));
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    list.Add(new Tok(K.Space, s.Substring(start, i - start)));
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? n : end + 2;
                    list.Add(new Tok(K.Space, s.Substring(start, i - start)));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') { i++; start = i; }
                    i = Quoted(s, i, '\'');
                    list.Add(new Tok(K.Str, s.Substring(start, i - start)));
                }
                else if (c == '[')
                {
                    i = Quoted(s, i, ']');
                    list.Add(new Tok(K.Ident, s.Substring(start + 1, i - start - 2).Replace("]]", "]")));
                }
                else if (c == '"')
                {
                    i = Quoted(s, i, '"');
                    list.Add(new Tok(K.Ident, s.Substring(start + 1, i - start - 2).Replace("\"\"", "\"")));
                }
                else if (c == '@')
                {
                    i++;
                    if (i < n && s[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#')) i++;
                    list.Add(new Tok(K.Param, s.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    list.Add(new Tok(K.Num, s.Substring(start, i - start)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#')) i++;
                    list.Add(new Tok(K.Word, s.Substring(start, i - start)));
                }
                else
                {
                    i++;
                    if (i < n && ((c == '<' && (s[i] == '>' || s[i] == '=')) || (c == '>' && s[i] == '=') || (c == '!' && (s[i] == '=' || s[i] == '<' || s[i] == '>'))))
                        i++;
                    list.Add(new Tok(K.Op, s.Substring(start, i - start)));
                }
            }
            return list;
        }

        // index just past the closing quote (a doubled closing quote is part of the text)
        static int Quoted(string s, int i, char close)
        {
            i++;
            while (i < s.Length)
            {
                if (s[i] == close)
                {
                    if (i + 1 < s.Length && s[i + 1] == close) { i += 2; continue; }
                    return i + 1;
                }
                i++;
            }
            return i;
        }

        static string Emit(List<Tok> t)
        {
            var sb = new StringBuilder();
            foreach (var k in t)
            {
                if (k.Kind == K.Ident) sb.Append(QuoteLower(k.Text));
                else sb.Append(k.Text);
            }
            return sb.ToString();
        }

        static string QuoteLower(string name) => Quote(name.ToLowerInvariant());

        static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        static int NextSig(List<Tok> t, int i)
        {
            for (i++; i < t.Count; i++) if (t[i].Kind != K.Space) return i;
            return t.Count;
        }

        static int PrevSig(List<Tok> t, int i)
        {
            for (i--; i >= 0; i--) if (t[i].Kind != K.Space) return i;
            return -1;
        }

        static int MatchingParen(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")") && --depth == 0) return i;
            }
            return t.Count - 1;
        }

        static bool Sig(List<Tok> t, int i, string word) => i >= 0 && i < t.Count && t[i].Is(word);

        // ---- EF's read-back of generated values ----
        // INSERT [dbo].[T](...) VALUES (...)
        // SELECT [ID] FROM [dbo].[T] WHERE @@ROWCOUNT > 0 AND [ID] = scope_identity()
        // becomes INSERT INTO "dbo"."t"(...) VALUES (...) RETURNING "id" AS "ID"; the same for UPDATE.
        static void IdentityReadBack(List<Tok> t)
        {
            int rc = t.FindIndex(k => k.Kind == K.Param && string.Equals(k.Text, "@@ROWCOUNT", StringComparison.OrdinalIgnoreCase));
            if (rc < 0) return;
            int sel = -1, depth = 0;
            for (int i = 0; i < rc; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")")) depth--;
                else if (depth == 0 && t[i].Is("SELECT")) sel = i;
            }
            if (sel < 0) return;
            bool dml = false;
            for (int i = 0; i < sel; i++) if (t[i].Is("INSERT") || t[i].Is("UPDATE")) dml = true;
            if (!dml) return;
            int from = -1;
            for (int i = sel + 1; i < rc; i++) if (t[i].Is("FROM")) { from = i; break; }
            if (from < 0) return;

            var cols = new List<string>();
            string last = null;
            for (int i = sel + 1; i <= from; i++)
            {
                if (t[i].IsOp(",") || i == from) { if (last != null) cols.Add(last); last = null; }
                else if (t[i].Kind == K.Ident || t[i].Kind == K.Word) last = t[i].Text;
            }
            int end = rc;
            while (end < t.Count && !t[end].IsOp(";")) end++;
            if (end < t.Count) end++;
            int cut = sel;
            int p = PrevSig(t, sel);
            if (p >= 0 && t[p].IsOp(";")) cut = p;
            t.RemoveRange(cut, end - cut);

            var sb = new StringBuilder("\nRETURNING ");
            for (int i = 0; i < cols.Count; i++)
            {
                if (i > 0) sb.Append(", ");
                sb.Append(QuoteLower(cols[i])).Append(" AS ").Append(Quote(cols[i]));
            }
            t.Insert(cut, new Tok(K.Raw, sb.ToString()));
        }

        // ---- TOP (n) -> LIMIT n at the end of its own SELECT ----
        static void Top(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("TOP")) continue;
                int sel = PrevSig(t, i);
                if (Sig(t, sel, "DISTINCT") || Sig(t, sel, "ALL")) sel = PrevSig(t, sel);
                if (!Sig(t, sel, "SELECT")) continue;

                int a = NextSig(t, i);
                if (a >= t.Count) continue;
                int b = t[a].IsOp("(") ? MatchingParen(t, a) : a;
                var count = new StringBuilder();
                for (int j = a; j <= b; j++) count.Append(t[j].Kind == K.Ident ? QuoteLower(t[j].Text) : t[j].Text);
                // drop "TOP n" and the space after it
                int dropEnd = b + 1;
                if (dropEnd < t.Count && t[dropEnd].Kind == K.Space) dropEnd++;
                t.RemoveRange(i, dropEnd - i);

                int depth = 0, end = i;
                bool union = false;
                for (; end < t.Count; end++)
                {
                    var k = t[end];
                    if (k.IsOp("(")) depth++;
                    else if (k.IsOp(")")) { if (depth == 0) break; depth--; }
                    else if (depth == 0 && k.IsOp(";")) break;
                    else if (depth == 0 && (k.Is("UNION") || k.Is("EXCEPT") || k.Is("INTERSECT"))) { union = true; break; }
                    else if (depth == 0 && (k.Is("SELECT") || k.Is("INSERT") || k.Is("UPDATE") || k.Is("DELETE") || k.Is("DECLARE"))) break;
                }
                int before = PrevSig(t, sel);
                union |= Sig(t, before, "UNION") || Sig(t, before, "ALL") || Sig(t, before, "EXCEPT") || Sig(t, before, "INTERSECT");
                t.Insert(end, new Tok(K.Raw, " LIMIT " + count + (union ? ") " : " ")));
                if (union) t.Insert(sel, new Tok(K.Raw, "("));
            }
        }

        // ---- names, functions, casts, APPLY, INSERT/DELETE without INTO/FROM ----
        static readonly Dictionary<string, string> Functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "isnull", "coalesce" },
            { "len", "length" },
            { "newid", "gen_random_uuid" },
        };

        // functions without arguments that become an expression (the "()" is dropped)
        static readonly Dictionary<string, string> Niladic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "getdate", "localtimestamp" },
            { "sysdatetime", "localtimestamp" },
            { "getutcdate", "(now() at time zone 'utc')" },
            { "sysutcdatetime", "(now() at time zone 'utc')" },
        };

        static void Mappings(List<Tok> t)
        {
            var parens = new Stack<string>();   // the word before each open parenthesis
            for (int i = 0; i < t.Count; i++)
            {
                var k = t[i];
                if (k.IsOp("("))
                {
                    int p = PrevSig(t, i);
                    parens.Push(p >= 0 && t[p].Kind == K.Word ? t[p].Text.ToLowerInvariant() : "");
                    continue;
                }
                if (k.IsOp(")")) { if (parens.Count > 0) parens.Pop(); continue; }
                if (k.Kind != K.Word) continue;

                int next = NextSig(t, i);
                bool call = next < t.Count && t[next].IsOp("(");
                string s;
                if (call && Functions.TryGetValue(k.Text, out s)) k.Text = s;
                else if (call && Niladic.TryGetValue(k.Text, out s) && NextSig(t, next) < t.Count && t[NextSig(t, next)].IsOp(")"))
                {
                    int close = NextSig(t, next);
                    k.Kind = K.Raw; k.Text = s;
                    t.RemoveRange(i + 1, close - i);
                }
                else if (call && k.Is("DATEPART"))
                    DatePart(t, i, next);
                else if (k.Is("INSERT") && !Sig(t, next, "INTO"))
                    k.Text += " INTO";
                else if (k.Is("DELETE") && !Sig(t, next, "FROM") && next < t.Count && (t[next].Kind == K.Ident || t[next].Kind == K.Word) && !t[next].Is("TOP"))
                    k.Text += " FROM";
                else if ((k.Is("OUTER") || k.Is("CROSS")) && Sig(t, next, "APPLY"))
                    Apply(t, i, next);
                else if (k.Is("AS") && parens.Count > 0 && parens.Peek() == "cast" && next < t.Count)
                    CastType(t, next);
            }
        }

        static void Apply(List<Tok> t, int i, int apply)
        {
            bool outer = t[i].Is("OUTER");
            t[i].Text = outer ? "LEFT JOIN" : "CROSS JOIN";
            t[apply].Text = "LATERAL";
            if (!outer) return;
            // find the end of the applied item and its alias, then add ON TRUE
            int j = NextSig(t, apply);
            while (j < t.Count && !t[j].IsOp("(")) j++;   // skip a function name
            j = MatchingParen(t, j);
            int a = NextSig(t, j);
            if (Sig(t, a, "AS")) a = NextSig(t, a);
            int at = a < t.Count && (t[a].Kind == K.Ident || t[a].Kind == K.Word) ? a + 1 : j + 1;
            t.Insert(at, new Tok(K.Raw, " ON TRUE"));
        }

        // DATEPART(day, x) -> CAST(floor(date_part('day', x)) AS integer); dayofyear is 'doy'
        static void DatePart(List<Tok> t, int i, int open)
        {
            int part = NextSig(t, open);
            if (part >= t.Count || t[part].Kind != K.Word) return;
            string name = t[part].Text.ToLowerInvariant();
            t.Insert(MatchingParen(t, open) + 1, new Tok(K.Raw, ") AS integer)"));
            t[part] = new Tok(K.Str, "'" + (name == "dayofyear" ? "doy" : name) + "'");
            t[i] = new Tok(K.Raw, "CAST(floor(date_part");
        }

        // the type after AS inside CAST( ... )
        static void CastType(List<Tok> t, int i)
        {
            var k = t[i];
            if (k.Kind != K.Word && k.Kind != K.Ident) return;
            string name = k.Text.ToLowerInvariant();
            int next = NextSig(t, i);
            int argsEnd = next < t.Count && t[next].IsOp("(") ? MatchingParen(t, next) : -1;
            string args = "";
            if (argsEnd >= 0)
                for (int j = next; j <= argsEnd; j++) args += t[j].Text;
            bool max = args.IndexOf("max", StringComparison.OrdinalIgnoreCase) >= 0;
            string to;
            switch (name)
            {
                case "bit": to = "boolean"; break;
                case "tinyint": to = "smallint"; break;
                case "datetime": case "datetime2": case "smalldatetime": to = "timestamp"; break;
                case "datetimeoffset": to = "timestamptz"; break;
                case "time": to = "time"; break;
                case "nvarchar": case "varchar": to = max || args == "" ? "text" : "varchar" + args; break;
                case "nchar": case "char": to = "char" + args; break;
                case "ntext": case "text": to = "text"; break;
                case "decimal": case "numeric": to = "numeric" + args; break;
                case "money": case "smallmoney": to = "numeric(19,4)"; break;
                case "float": to = "double precision"; break;
                case "uniqueidentifier": to = "uuid"; break;
                case "varbinary": case "binary": case "image": to = "bytea"; break;
                default: if (k.Kind == K.Ident) { k.Kind = K.Word; k.Text = name; } return;
            }
            k.Kind = K.Raw;
            k.Text = to;
            if (argsEnd >= 0) t.RemoveRange(i + 1, argsEnd - i);
        }
    }
}
