/*
 * Empty placeholder class in the StateQueries namespace, with no members.
 */
namespace VelnoLix.StateQueries {
	class NamespaceDoc
	{
	}
}
