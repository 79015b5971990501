/*
 * Wraps a Jint engine and a JavaScript parser. PrepareScript turns source into a prepared script,
 * which Execute runs. Execute takes Jint values as parameters, names a main function ("main" by
 * default) and returns results as a string-keyed dictionary.
 */
using static CALLATIA.Structure.Shared.BasicTypes;
using Acornima.Ast;
using Esprima;
using Jint.Native;
using Jint.Runtime;
using Jint;

namespace CALLATIA.Structure.Shared.Engines;

public interface IJScriptEnvironment
{
    Engine JsEngine { get; }

    JavaScriptParser JsParser { get; }

    bool IsThreadSafe { get; }

    Prepared<Script> PrepareScript(string script, string source = null, bool strict = false);

    Dictionary<string, object> Execute(Prepared<Script> script, JsValue[] parameters, string mainFunctionName = "main",
        bool returnNullInsteadOfJsLiterals = true);

    /// <summary>
    /// Overload that takes raw source and a strict-mode flag instead of a prepared script.
    /// </summary>
    Dictionary<string, object> Execute(string js, bool isJsStrictMode, JsValue[] parameters,
        string mainFunctionName = "main", bool returnNullInsteadOfJsLiterals = true);
}
