/*
 * Stand-in for Windows' kernel32 profile functions, which Final.IniFile calls and this machine lacks:
 * GetPrivateProfileString and WritePrivateProfileString on an INI file, with ANSI strings, as IniFile's
 * DllImports declare them. Built into libkernel32.so beside the binaries, where Mono finds it.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <stdint.h>

static char *read_file(const char *path)
{
	FILE *f = fopen(path, "rb");
	char *text;
	long size;
	if (!f)
		return NULL;
	fseek(f, 0, SEEK_END);
	size = ftell(f);
	fseek(f, 0, SEEK_SET);
	text = malloc(size + 1);
	size = (long)fread(text, 1, size, f);
	text[size] = '\0';
	fclose(f);
	return text;
}

/* Trims the blanks around [*start, *end) in place. */
static void trim(const char **start, const char **end)
{
	while (*start < *end && isspace((unsigned char)**start))
		(*start)++;
	while (*end > *start && isspace((unsigned char)(*end)[-1]))
		(*end)--;
}

/* Is [start, end) the header of the named section? */
static int is_section(const char *start, const char *end, const char *section)
{
	const char *close;
	trim(&start, &end);
	if (start == end || *start != '[' || !(close = memchr(start, ']', end - start)))
		return -1;
	start++;
	trim(&start, &close);
	return (size_t)(close - start) == strlen(section) && strncasecmp(start, section, close - start) == 0;
}

/* Does [start, end) set the named key? Sets *value to what follows '='. */
static int is_key(const char *start, const char *end, const char *key, const char **value, const char **value_end)
{
	const char *equals = memchr(start, '=', end - start), *name_end = equals;
	if (!equals)
		return 0;
	trim(&start, &name_end);
	*value = equals + 1;
	*value_end = end;
	trim(value, value_end);
	return (size_t)(name_end - start) == strlen(key) && strncasecmp(start, key, name_end - start) == 0;
}

/* Finds the key's line in the section and its value; NULL where there is none, with *insert_at after the
 * section's last line (NULL where there is no such section). */
static const char *find_key(const char *text, const char *section, const char *key, const char **line_end,
	const char **value, const char **value_end, const char **insert_at)
{
	const char *line, *end;
	int in_section = 0;
	*insert_at = NULL;
	for (line = text; line && *line; line = *end ? end + 1 : end) {
		end = line + strcspn(line, "\r\n");
		int header = is_section(line, end, section);
		if (header >= 0)
			in_section = header;
		else if (in_section && is_key(line, end, key, value, value_end)) {
			*line_end = end;
			return line;
		}
		if (in_section)
			*insert_at = *end ? end + 1 : end;
	}
	return NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *defaultValue,
	char *returnedValue, int size, const char *filePath)
{
	char *text = read_file(filePath);
	const char *line_end, *insert_at, *value, *value_end;
	int length;
	if (!find_key(text, section, key, &line_end, &value, &value_end, &insert_at)) {
		value = defaultValue ? defaultValue : "";
		value_end = value + strlen(value);
	}
	length = (int)(value_end - value);
	if (length > size - 1)
		length = size > 0 ? size - 1 : 0;
	if (size > 0) {
		memcpy(returnedValue, value, length);
		returnedValue[length] = '\0';
	}
	free(text);
	return length;
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *value, const char *filePath)
{
	char *text = read_file(filePath);
	const char *replace_end, *found, *found_end, *insert_at;
	const char *replace = find_key(text, section, key, &replace_end, &found, &found_end, &insert_at);
	FILE *f;
	if (!(f = fopen(filePath, "wb"))) {
		free(text);
		return 0;
	}
	if (replace) {
		fwrite(text, 1, replace - text, f);
		fprintf(f, "%s=%s", key, value);
		fputs(replace_end, f);
	} else if (insert_at) {
		fwrite(text, 1, insert_at - text, f);
		if (insert_at > text && insert_at[-1] != '\n')
			fputs("\n", f);
		fprintf(f, "%s=%s\n", key, value);
		fputs(insert_at, f);
	} else {
		if (text) {
			fputs(text, f);
			if (*text && text[strlen(text) - 1] != '\n')
				fputs("\n", f);
		}
		fprintf(f, "[%s]\n%s=%s\n", section, key, value);
	}
	fclose(f);
	free(text);
	return 1;
}
