// The tests (tests/Tests.csproj) drive the add-in's internal stores and forms.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
