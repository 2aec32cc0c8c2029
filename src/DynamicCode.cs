using System;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Reflection;


/// <summary>
/// Contains methods used to compile classes from a string.
/// </summary>
internal class DynamicCode
{
    /// <summary>
    /// Method used to compile an Assembly from string containing code.
    /// This method compiles a full C# Class.
    /// </summary>
    /// <param name="fileContents">Full C# source containing the class</param>
    /// <returns>an assembly reference</returns>
    public static Assembly CompileAssembly(string fileContents)
    {
        // Used to temporarily store the compile results
        CompilerResults results;

        // Used to temporarily store the new assembly
        Assembly asm;

        // The caller's source is wrapped in a fixed prefix and suffix, so compiler error line
        // numbers count from the start of the wrapped text.
        fileContents = ResourceLookup.GetResourceString(72801) + fileContents + ResourceLookup.GetResourceString(73028);

        CodeDomProvider codeProvider = CodeDomProvider.CreateProvider("cs");     // For C#

        CompilerParameters parameters = new CompilerParameters();
        // Only these assemblies are referenced, so code using types from any other assembly fails
        // to compile.
        parameters.ReferencedAssemblies.Add("System.Drawing.dll");
        parameters.ReferencedAssemblies.Add("system.dll");

        parameters.GenerateInMemory = true;

        string[] userCode = { fileContents };
        // Magic happens here:
        results = codeProvider.CompileAssemblyFromSource(parameters, userCode);

        // Warnings alone do not stop compilation; only errors throw.
        if (results.Errors.HasErrors)
        {
            string errorMsg = "";

            // Build error message
            errorMsg = results.Errors.Count + ResourceLookup.GetResourceString(73083);
            for (int i = 0; i < results.Errors.Count; i++)
            {
                errorMsg = errorMsg + "Error #" +
                    ":\r\n Line:" + results.Errors[i].Line + "\r\nText:" +
                    results.Errors[i].ErrorText;
            }
            // The message ends with the full wrapped source, so it can be long.
            throw new ArgumentException(errorMsg + ResourceLookup.GetResourceString(72981) + fileContents);
        }

        // Get the compiled assembly here
        asm = results.CompiledAssembly;

        // Return the whole assembly.  The caller will reflect to
        // get the class (type) they're looking for
        return asm;
    }

    /// <summary>
    /// Transforms the given text with the template resolved from the given key.
    /// </summary>
    public static string TransformText(string text, string key)
    {
        return DynamicCode.InvokeStringMethod(DynamicCode.CreateInstanceByName(key), text);
    }

    /// <summary>
    /// Compiles and instance and returns it.
    /// </summary>
    /// <param name="fileContents">Contains the class contents</param>
    /// <returns></returns>
    public static object CreateInstanceByName(string fileContents)
    {
        // Create the instance of the class from the assembly
        object instance = CompileAssembly(fileContents).CreateInstance(ResourceLookup.GetResourceString(72990));

        // Check if there was an error compiling the assemblies.
        if (instance == null)
            throw new Exception("There was an error compiling the assemblies.");

        // Return the object to the user.
        return instance;
    }

    /// <summary>
    /// Invokes the default member with the given value and returns its result
    /// </summary>
    public static string InvokeStringMethod(object obj,
        string newValue)
    {
        if (obj == null)
            throw new ArgumentException("Null object");


        try
        {

            var arguments = new object[] { newValue };
            // An empty member name binds to the type's default member, with the value as its
            // single argument; a type without a matching default member throws here.
            object a = obj.GetType().InvokeMember("",
                BindingFlags.InvokeMethod |
                BindingFlags.Public | BindingFlags.Instance,
                null, obj, arguments);
            // A null result, including from a void member, is returned as null, not an empty
            // string.
            if (a != null)
                return Convert.ToString(a);
            return null;
        }
        catch (Exception ex)
        {
            // Only the message is kept; the original exception type and stack trace are lost.
            throw new Exception(ex.Message);
        }
    }

}
