/*
 * Stand-ins für Fremdcode, der hier nicht zu haben ist. Guid und TypeLibVersion stehen für die
 * Typbibliothek des Selectline COM-Servers, die Selectline._SelectlineInfo nachschlägt.
 */
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Stubs")]
[assembly: Guid("7a0e3f52-5d1c-4b8e-9f60-2c4d8e1a9b37")]
[assembly: TypeLibVersion(1, 0)]
