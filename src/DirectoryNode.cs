/*
 * Tree node for one directory, holding child directory nodes and file properties in string-keyed
 * dictionaries, plus a flag recording whether its contents have been loaded.
 */
using System.Collections.Generic;

public sealed class DirectoryNode
{
	public DirectoryNode()
	{
	}

	public bool isLoaded;

	public FileProperties entry;

	public Dictionary<string, DirectoryNode> subdirectories = new Dictionary<string, DirectoryNode>();

	public Dictionary<string, FileProperties> files = new Dictionary<string, FileProperties>();
}
