// Loads src/Pager.js into a fake page with one box and checks where GO goes.
const test = require("node:test");
const assert = require("node:assert");
const fs = require("node:fs");
const path = require("node:path");
const vm = require("node:vm");

const script = fs.readFileSync(path.join(__dirname, "..", "src", "Pager.js"), "utf8");

function go(typed, thisPage, url) {
  const page = { document: { getElementById: (id) => ({ pgBox: { value: typed } })[id] }, location: { href: "start" } };
  vm.runInNewContext(script + "\nPagerGotoUrl(" + thisPage + ", " + JSON.stringify(url) + ", 'pgBox');", page);
  return page.location.href;
}

test("PagerGotoUrl goes to the typed page", () => {
  assert.strictEqual(go("12", 2, "list.aspx?c=1&Page="), "list.aspx?c=1&Page=12");
  assert.strictEqual(go("12", 2, "list-{P}.html"), "list-12.html");
  assert.strictEqual(go("", 2, "list.aspx?Page="), "start");
  assert.strictEqual(go("0", 2, "list.aspx?Page="), "start");
  assert.strictEqual(go("3a", 2, "list.aspx?Page="), "start");
  assert.strictEqual(go("2", 2, "list.aspx?Page="), "start");
});
